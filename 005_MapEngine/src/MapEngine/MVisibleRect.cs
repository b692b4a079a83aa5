/*
 * Wraps a natively allocated four-corner quadrilateral and answers bounding-box queries on it. The
 * constructor copies a LAYERRECT into the corners, the four margin methods reduce them to the
 * minimum and maximum x and y, and GetMaxVisibleArea combines those into a world rectangle clamped
 * to longitude and latitude limits. Dispose and the finalizer free the native block through
 * VisibleRectangle.operator_delete, and Dispose then nulls the pointer, so no query may follow
 * disposal.
 */
using System;
using System.Runtime.InteropServices;

namespace MapEngine
{
	/// <summary>
	/// Three doubles set together by the constructor; nothing in this file reads them.
	/// </summary>
	public struct MCameraParams
	{
		public MCameraParams(double angle, double theta, double phi)
		{
			this.angle = angle;
			this.theta = theta;
			this.phi = phi;
		}
		public double angle;
		public double theta;
		public double phi;
	}

    public class MVisibleRect : IDisposable
    {
        /// <summary>
        /// Owned by this instance from construction until Dispose nulls it; being public, its
        /// corners can be moved by callers after construction.
        /// </summary>
        unsafe public VisibleRectangle* visible_rect;

		/// <summary>
		/// Corners are laid out as top-left (x0,y0), top-right (x1,y0), bottom-right (x1,y1) and
		/// bottom-left (x0,y1), so x0=10, y0=50, x1=20, y1=40 gives (10,50), (20,50), (20,40),
		/// (10,40).
		/// </summary>
		unsafe public MVisibleRect(LAYERRECT* vis_rect)
        {
            visible_rect = (VisibleRectangle*)VisibleRectangle.operator_new(64);
            visible_rect->top_left_x = vis_rect->x0;
            visible_rect->top_left_y = vis_rect->y0;
            visible_rect->top_right_x = vis_rect->x1;
            visible_rect->top_right_y = vis_rect->y0;

            visible_rect->bottom_right_x = vis_rect->x1;
            visible_rect->bottom_right_y = vis_rect->y1;
            visible_rect->bottom_left_x = vis_rect->x0;
            visible_rect->bottom_left_y = vis_rect->y1;
        }

		/// <summary>
		/// x is clamped to [-180,180] and y to [-90,90] after the margins are read, so a left
		/// margin of -200 and a right margin of 30 give x0=-180 and x1=30.
		/// </summary>
		public MWorldRect GetMaxVisibleArea()
		{
			MWorldRect result = new MWorldRect();
			result.x0 = GetLeftMargin();
			result.y0 = GetTopMargin();
			result.x1 = GetRightMargin();
			result.y1 = GetBottomMargin();
			result.x0 = result.x0 > -180 ? result.x0 : -180;
			result.x0 = result.x0 < 180 ? result.x0 : 180;
			result.x1 = result.x1 > -180 ? result.x1 : -180;
			result.x1 = result.x1 < 180 ? result.x1 : 180;
			result.y0 = result.y0 > -90 ? result.y0 : -90;
			result.y0 = result.y0 < 90 ? result.y0 : 90;
			result.y1 = result.y1 > -90 ? result.y1 : -90;
			result.y1 = result.y1 < 90 ? result.y1 : 90;
			return result;
		}

		/// <summary>
		/// Smallest x over all four corners, so the result stays a true bound even when the
		/// quadrilateral is skewed: x values 10, 12, 30, 28 give 10. GetRightMargin is the matching
		/// maximum.
		/// </summary>
		unsafe public double GetLeftMargin()
        {
            double left_min = visible_rect->top_left_x < visible_rect->bottom_left_x ? visible_rect->top_left_x : visible_rect->bottom_left_x;
            double right_min = visible_rect->top_right_x < visible_rect->bottom_right_x ? visible_rect->top_right_x : visible_rect->bottom_right_x;
            return left_min < right_min ? left_min : right_min;
        }

		unsafe public double GetRightMargin()
        {
            double left_max = visible_rect->top_left_x > visible_rect->bottom_left_x ? visible_rect->top_left_x : visible_rect->bottom_left_x;
            double right_max = visible_rect->top_right_x > visible_rect->bottom_right_x ? visible_rect->top_right_x : visible_rect->bottom_right_x;
            return left_max > right_max ? left_max : right_max;
        }

		/// <summary>
		/// Smallest y of the four corners, whatever the name says; GetBottomMargin returns the
		/// largest.
		/// </summary>
		unsafe public double GetTopMargin()
        {
            double left_min = visible_rect->top_left_y < visible_rect->bottom_left_y ? visible_rect->top_left_y : visible_rect->bottom_left_y;
            double right_min = visible_rect->top_right_y < visible_rect->bottom_right_y ? visible_rect->top_right_y : visible_rect->bottom_right_y;
            return left_min < right_min ? left_min : right_min;
        }

		unsafe public double GetBottomMargin()
        {
            double left_max = visible_rect->top_left_y > visible_rect->bottom_left_y ? visible_rect->top_left_y : visible_rect->bottom_left_y;
            double right_max = visible_rect->top_right_y > visible_rect->bottom_right_y ? visible_rect->top_right_y : visible_rect->bottom_right_y;
            return left_max > right_max ? left_max : right_max;
        }

		unsafe ~MVisibleRect() {
			VisibleRectangle.operator_delete(visible_rect);
		}

		unsafe private void ReleaseRect() {
			VisibleRectangle.operator_delete(visible_rect);
		}

		unsafe private void DestroyRect() {
			VisibleRectangle.operator_delete(visible_rect);
		}

		/// <summary>
		/// Both branches delete the same native block; nulling the pointer afterwards makes later
		/// margin calls fail at once on a null dereference.
		/// </summary>
		unsafe protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing) {
			if (disposing) {
				VisibleRectangle.operator_delete(visible_rect);
			} else {
				ReleaseRect();
			}
			visible_rect = null;
		}
		/// <summary>
		/// SuppressFinalize keeps the finalizer from deleting the block a second time.
		/// </summary>
		public void Dispose() {
			Dispose(true);
			GC.SuppressFinalize(this);
		}
	}
}
