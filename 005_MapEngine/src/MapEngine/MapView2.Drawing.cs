/*
 * Renders a view into its own additional swap chain, whose back buffer matches the owner's client
 * area and is recreated when that size changes. Drawing happens under the graphics lock, because
 * the device is shared. Present then shows the back buffer in the owner window. Dispose_core
 * detaches the view's handlers, removes it from the engine and releases the swap chain and the
 * camera.
 */
using System;
using System.Drawing;
using System.Runtime.InteropServices;

namespace MapEngine
{
    public partial class MapView2
    {
        /// <summary>
        /// The size the current swap chain was created at, compared on every draw.
        /// </summary>
        private Size m_back_buffer_size;

        /// <summary>
        /// Draws the visible tiles, the user data and the pointers into the view's back buffer, the
        /// size of the owner's client area; presents it when asked.
        /// </summary>
        public virtual unsafe void DrawMap([MarshalAs(UnmanagedType.I1)] bool present)
        {
            raise_BeforeRedraw(this, EventArgs.Empty);
            Size size = m_owner.ClientSize;
            // The camera gets the client size before the tile query, so the tiles it fetches fill
            // the window.
            m_cs.SetScreenSize(size.Width, size.Height);
            IDirect3DDevice9* device = DirectXDrawingSurface.GetD3DDevice();
            // A new chain is made on the first draw or after a resize, for example from 800x600 to
            // 1024x768.
            if (m_swap_chain == null || m_back_buffer_size != size)
            {
                ReleaseSwapChain();
                m_swap_chain = device->CreateAdditionalSwapChain(size.Width, size.Height);
                back_buffer = m_swap_chain->GetBackBuffer();
                m_back_buffer_size = size;
            }
            // The device is shared with other views and the RMP export's thread.
            ThreadsInteraction.LockGraphics();
            // The finally block releases the lock even when drawing throws, so other views are not
            // blocked.
            try
            {
                device->SetRenderTarget(back_buffer);
                device->Clear(Color.White);
                TilesManager* tiles_manager = m_map_engine.GetTilesManager();
                // The tile query runs before drawing so the tiles match the current camera.
                UpdateTilesQuery();
                tiles_manager->Draw(m_cs.GetNativeObject(), device);
                m_map_engine.GetUserDataDisplayContainer().Draw(m_cs.GetNativeObject(), device);
                foreach (LinearObject3D line in m_3d_lines)
                    device->DrawLines(line.Nodes.ConvertAll(n => m_cs.GetNativeObject()->ToScreen(n.x, n.y)).ToArray(), Color.Red);
                // The pointers are drawn last so they appear above tiles, user data and lines.
                DrawIconPointer(m_location_pointer, tiles_manager, device);
                DrawIconPointer(m_profile_pointer, tiles_manager, device);
                DrawIconPointer(m_custom_pointer, tiles_manager, device);
            }
            finally
            {
                ThreadsInteraction.UnlockGraphics();
            }
            if (present)
                Present();
        }

        public unsafe void Present()
        {
            // Without a chain or a window handle nothing is shown, but ScenePresented is still
            // raised.
            if (m_swap_chain != null && m_owner.IsHandleCreated)
                m_swap_chain->Present((HWND__*)m_owner.Handle.ToPointer());
            raise_ScenePresented(this, EventArgs.Empty);
        }

        /// <summary>The Cosmos display looks through this view's camera.</summary>
        protected unsafe void CreateMapDisplay()
        {
            if (m_map_display == null)
                m_map_display = CMapDisplay.Create(m_cs.GetNativeObject(), m_map_engine.GetInspectionSession());
            SetMeasureSystemForMapDisplay();
        }

        /// <summary>The stand-in draws every map in one style, so a skin changes nothing.</summary>
        protected unsafe void InitMapSkinFile(Int16* skin_file)
        {
        }

        private unsafe void ReleaseSwapChain()
        {
            if (back_buffer != null)
                back_buffer->Release();
            if (m_swap_chain != null)
                m_swap_chain->Release();
            // These fields are cleared so a later DrawMap rebuilds the chain and a repeated
            // release does nothing.
            back_buffer = null;
            m_swap_chain = null;
        }

        private unsafe void Dispose_core()
        {
            // A null owner marks the view as already disposed, so a second call returns here.
            if (m_owner == null)
                return;
            m_owner.Paint -= OnPaint;
            m_owner.Resize -= OnSize;
            m_map_engine.MapClosing -= m_map_closing_handler;
            m_map_engine.MapDataChanged -= m_map_changing_handler;
            MeasureSystem.CurrentMeasureSystemChanged -= m_measure_changed_handler;
            // The engine disposes its views while iterating a copy of this list, so removing the
            // view here does not break that loop.
            m_map_engine.MapViewContainer.Remove(this);
            OnMapClosing(this, EventArgs.Empty);
            ReleaseSwapChain();
            m_cs.Dispose();
            m_owner = null;
        }
    }
}
