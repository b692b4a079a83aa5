using System.Runtime.InteropServices;

namespace MapEngine
{
    /// <summary>
    /// The user data shown on the maps; its native record holds the display flags (at +0) and the
    /// front object id (at +4) that UserDisplayOptions writes.
    /// </summary>
    public class UserDataDisplayContainer
    {
        private unsafe UserDisplayData* m_user_data;

        public unsafe UserDataDisplayContainer()
        {
            m_user_data = (UserDisplayData*)Marshal.AllocHGlobal(sizeof(UserDisplayData));
            *m_user_data = new UserDisplayData();
        }

        public unsafe UserDisplayData* GetNativeObject()
        {
            return m_user_data;
        }

        /// <summary>Draws the user objects onto the device's render target.</summary>
        internal unsafe void Draw(CoordinateSystemBase* cs, IDirect3DDevice9* device)
        {
        }
    }

    /// <summary>Display options of the vector maps; the stand-in engine draws one style.</summary>
    public class MapDisplayOptions
    {
    }
}
