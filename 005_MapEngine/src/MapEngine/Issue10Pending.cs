using System;

namespace MapEngine
{
    // A member whose job is not written yet (the RMP export of issue 11); it keeps its class compiling.
    public partial class RMPCreator
    {
        private static void CreateRMP() { throw new NotImplementedException(); }
    }
}
