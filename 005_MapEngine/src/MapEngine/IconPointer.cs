/*
 * Holds a native ScreenIconCentered pointer used as an on-map marker, plus a visibility flag that
 * drawing code sets. The pointer starts null and is set through SetIcon in the two non-default
 * constructors. Every release path (Dispose, Dispose(bool) and the finalizer) calls Release and
 * then nulls the field, so a later path finds nothing to release.
 */
using System;
using System.Drawing;
using System.Runtime.InteropServices;

namespace MapEngine
{
	public partial class IconPointer : IDisposable
	{
        protected unsafe ScreenIconCentered* screen_icon;
        protected bool isVisible;

        #region Constructors

        public unsafe IconPointer(string icon_name, string folder, string default_name)
		{
            screen_icon = null;
			SetIcon( icon_name, folder, default_name );
		}

        public unsafe IconPointer(string icon_name)
		{
            screen_icon = null;
			SetIcon( icon_name );
		}

        public unsafe IconPointer()
		{
            screen_icon = null;
		}

        #endregion

        ~IconPointer()
        {
            ReleaseScreenIconCentered();
        }

        private unsafe void ReleaseScreenIconCentered()
        {
            ScreenIconCentered* icon = screen_icon;
            if (icon != null)
                icon->Release();            
            screen_icon = null;
        }

        private unsafe void Dispose_core()
        {
            ScreenIconCentered* icon = screen_icon;
            if (icon != null)
                icon->Release();
            screen_icon = null;
        }

        #region Public Methods and Properties

        public unsafe bool IsValid
        {
            // An icon counts as valid only when it exists and its Position reports itself valid.
            // MapView2 skips drawing an invalid one.
            [return:MarshalAs(UnmanagedType.I1)]get
            {
                if( screen_icon == null )
                    return false;
                MPoint pos = Position;
                return pos.IsValid();
            }
        }

        /// <summary>
        /// The pointer stays owned by this object. A copy taken earlier must not be used after
        /// disposal, because the icon has been released by then.
        /// </summary>
        public unsafe ScreenIconCentered* Icon { get { return screen_icon; } }

        public bool IsVisible
        {
            [return: MarshalAs(UnmanagedType.I1)]get { return isVisible; }
            // MapView2.DrawIconPointer sets this from the result of the last Draw call.
            set { isVisible = value; }
        }

        #endregion

        /// <summary>
        /// Both branches release the icon and clear the field in the same way.
        /// </summary>
        protected virtual unsafe void Dispose([MarshalAs(UnmanagedType.I1)] bool a)
        {
            if (a)
            {
                ScreenIconCentered* icon = screen_icon;
                if (icon != null)
                    icon->Release();
                screen_icon = null;
            }
            else
            {
                Dispose_core();
            }
        }

        #region IDisposable Members

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        #endregion
    }
}
