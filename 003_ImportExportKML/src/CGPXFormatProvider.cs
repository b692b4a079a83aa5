/*
 * Answers every format request with invariant number formatting, so coordinate text always uses a
 * decimal dot.
 */
using System;

namespace ImportExportKML
{
    public class CGPXFormatProvider: IFormatProvider
    {
        #region IFormatProvider Members

        public object GetFormat(Type formatType)
        {
            return System.Globalization.NumberFormatInfo.InvariantInfo;
        }

        #endregion
    }
}
