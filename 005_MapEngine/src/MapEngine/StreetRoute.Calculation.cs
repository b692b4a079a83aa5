/*
 * Allocates zero-filled native blocks for a route, connects each route point to a road node, asks
 * the routing session for the maneuvers between those nodes, and sums their time and bounding box.
 * Release later frees the blocks. Init must run before Connect, and a successful Connect must come
 * before CalculateRouteInner, which reads the m_stops that Connect leaves. The Module1 helpers
 * read and reset blocks of these same types: the via count, the maneuver list and the connection
 * nodes.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace MapEngine
{
	public partial class StreetRoute
	{
		/// <summary>The road points the route's points are connected to, in order.</summary>
		private List<int> m_stops = new List<int>();

		/// <summary>
		/// calloc zero-fills each block, so until Connect runs, the start and finish nodes read 0
		/// and the via count reads 0. m_is_initialized tells Release that these blocks exist.
		/// </summary>
		private unsafe void Init(CRoutingSession* rte_session)
		{
			this.m_rte_session = rte_session;
			this.m_start = (CRteConnection*)Module1.calloc(1, (uint)sizeof(CRteConnection));
			this.m_finish = (CRteConnection*)Module1.calloc(1, (uint)sizeof(CRteConnection));
			this.m_int_pts_cont = (CIntermediatePointsContainer*)Module1.calloc(1, (uint)sizeof(CIntermediatePointsContainer));
			this.m_path_manager = (CPathManager*)Module1.calloc(1, 1);
			this.m_man_list = (CManeuversList*)Module1.calloc(1, (uint)sizeof(CManeuversList));
			this.m_is_initialized = true;
		}

		/// <summary>
		/// Wraps the single segment as a one-segment route, so both overloads fill m_stops the same
		/// way.
		/// </summary>
		private ERoutingCalcResult Connect(List<MPoint> segment)
		{
			return this.Connect(new List<List<MPoint>> { segment });
		}

		/// <summary>
		/// Connects every point to the roads; the points that are not near one are counted, the
		/// last of them kept in FailedConnection.
		/// </summary>
		private unsafe ERoutingCalcResult Connect(List<List<MPoint>> route)
		{
			// Both are reset first, so a second call does not add to the stops or failures of an
			// earlier one.
			this.m_stops.Clear();
			this.m_failed_connections_qty = 0;
			foreach (List<MPoint> segment in route)
			{
				foreach (MPoint point in segment)
				{
					// A negative node means the point joined no road. It adds no stop, so after a
					// failure m_stops is shorter than the point list.
					int node = this.m_rte_session->Connect(point);
					if (node < 0)
					{
						this.m_failed_connections_qty++;
						this.m_failed_connection = point;
					}
					else
						this.m_stops.Add(node);
				}
			}
			// One failed point fails the whole call even when two stops remain. With three points
			// and the middle one failing, the count is 1 and the call returns failure, leaving the
			// start, finish and via count from before.
			if (this.m_failed_connections_qty > 0 || this.m_stops.Count < 2)
				return ERoutingCalcResult.ERCR_CONNECTION_FAILED;
			this.m_start->node = this.m_stops[0];
			this.m_finish->node = this.m_stops[this.m_stops.Count - 1];
			// Five stops give start stops[0], finish stops[4] and 3 via points.
			this.m_int_pts_cont->count = this.m_stops.Count - 2;
			return ERoutingCalcResult.ERCR_NO_ERRORS;
		}

		private unsafe ERoutingCalcResult CalculateRouteInner(EStreetRouteMode routing_mode)
		{
			if (!this.m_rte_session->Explicate(this.m_stops, this.m_man_list, out this.m_path_length))
				return ERoutingCalcResult.ERCR_ROUTE_NOT_FOUND;
			this.m_path_time = 0;
			// The box starts inverted (west 180, east -180), so the first maneuver point replaces
			// both corners. With no maneuvers it stays inverted.
			this.m_path_bnd_box = new MWorldRect(180, 90, -180, -90);
			for (uint i = 0; i < this.ManeuversQty; i++)
			{
				this.m_path_time += this.GetManeuverTime(i);
				MPoint p = this.GetManeuverPointCoords(i);
				this.m_path_bnd_box = new MWorldRect(Math.Min(p.x, m_path_bnd_box.x0), Math.Min(p.y, m_path_bnd_box.y0), Math.Max(p.x, m_path_bnd_box.x1), Math.Max(p.y, m_path_bnd_box.y1));
			}
			this.ObtainMansToIPAccordance();
			return ERoutingCalcResult.ERCR_NO_ERRORS;
		}

		private unsafe void Release()
		{
			// The flag makes a second Release, or one without Init, do nothing, and resetting it
			// keeps the blocks from being freed twice.
			if (!this.m_is_initialized)
				return;
			this.Clear();
			Module1.free(this.m_start);
			Module1.free(this.m_finish);
			Module1.free(this.m_int_pts_cont);
			Module1.free(this.m_path_manager);
			Module1.free(this.m_man_list);
			this.m_is_initialized = false;
		}
	}
}

internal partial class Module1
{
	internal static unsafe void* gmu(uint size)
	{
		return malloc(size);
	}

	/// <summary>The number of via points.</summary>
	internal static unsafe uint hbz(CIntermediatePointsContainer* points)
	{
		return (uint)points->count;
	}

	/// <summary>
	/// This is plain pointer arithmetic: the index is scaled by the element size and is not checked
	/// against the list length.
	/// </summary>
	internal static unsafe CManeuverPathElt* hca(CManeuversList* list, uint index)
	{
		return list->first + index;
	}

	/// <summary>Copies the maneuver's points (x, y doubles); 0 when it has none.</summary>
	internal static unsafe int hbv(CManeuverPathElt* maneuver, CRoutingSession* session, tag_GPOINT* points, uint points_qty)
	{
		// Copies two doubles per point, up to the smaller of the two counts: a buffer for 3 points
		// and a maneuver of 5 copies 6 doubles.
		for (uint i = 0; i < 2 * Math.Min(points_qty, (uint)maneuver->points_qty); i++)
			((double*)points)[i] = maneuver->points[i];
		return maneuver->points_qty > 0 ? 1 : 0;
	}

	internal static unsafe void hcn(CRteConnection* connection)
	{
		// -1 marks no node, the same sign that Connect treats as a failed connection.
		connection->node = -1;
	}

	internal static unsafe void hcm(CIntermediatePointsContainer* points)
	{
		points->count = 0;
	}

	/// <summary>The stand-in's path lives in the maneuvers.</summary>
	internal static unsafe void hcl(CPathManager* path)
	{
	}

	internal static unsafe void hck(CManeuversList* list)
	{
		list->Clear();
	}
}
