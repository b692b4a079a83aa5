using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Threading;

namespace MapEngine
{
	/// <summary>Provides data for printing maps.</summary>
	public class PrintMapContext
	{
		/// <summary>Initializes an instance of the <see cref="T:MapEngine.PrintMapContext"></see> class.</summary>
		/// <param name="data_provider">Pointer to the <see cref="T:MapEngine.VectorMapsDataProvider"></see> object.</param>
		public unsafe PrintMapContext(VectorMapsDataProvider* data_provider)
		{
			this.maps_data_provider = data_provider;
		}

		/// <summary>Pointer to the <see cref="T:MapEngine.VectorMapsDataProvider"></see> object.</summary>
		public unsafe VectorMapsDataProvider* maps_data_provider;
	}
}

namespace MapEngine
{
	/// <summary>Provides data for printing 3D maps.</summary>
	public class PrintMapContext3D
	{
		/// <summary>Initializes an instance of the <see cref="T:MapEngine.PrintMapContext3D"></see> class.</summary>
		/// <param name="main_map">Initialization parameters.</param>
		public PrintMapContext3D(MapView2 main_map)
		{
			this.mapView = main_map;
		}

		/// <summary>The main map view.</summary>
		protected MapView2 mapView;
	}
}

namespace MapEngine
{
	/// <summary>Runs methods associated with map visibility.</summary>
	public class VisibilityManager
	{
		private unsafe CMapSession* m_map_ses;

		private unsafe VectorMapsDataProvider* m_maps_data_prv;

		/// <summary>Initializes an instance of the <see cref="T:MapEngine.VisibilityManager"></see> class.</summary>
		/// <param name="map_ses">Pointer to the native <see cref="T:MapEngine.tag_CMapSession"></see> object.</param>
		/// <param name="maps_data_prv">Pointer to the native <see cref="T:MapEngine.VectorMapsDataProvider"></see> object.</param>
		public unsafe VisibilityManager(CMapSession* map_ses, VectorMapsDataProvider* maps_data_prv)
		{
			this.m_map_ses = map_ses;
			this.m_maps_data_prv = maps_data_prv;
		}

		/// <summary>Resets the <see cref="T:MapEngine.VectorMapsDataProvider"></see> object.</summary>
		/// <param name="maps_data_prv">Pointer to the <see cref="T:MapEngine.VectorMapsDataProvider"></see> object.</param>
		public unsafe void ResetMapsDataProvider(VectorMapsDataProvider* maps_data_prv)
		{
			this.m_maps_data_prv = maps_data_prv;
		}

		/// <summary>Determines whether POI categories are visible on the map.</summary>
		/// <param name="map_id">POI map ID.</param>
		/// <param name="catOrd">Number of the category (in the order of addition).</param>
		/// <returns>true if visible; otherwise false.</returns>
		[return: MarshalAs(UnmanagedType.U1)]
		public unsafe bool IsCatVisible(uint map_id, uint catOrd)
		{
			// uint.MaxValue from this lookup means the session does not know map_id; every
			// category and subcategory query or setter then returns false without touching the
			// data provider.
			uint num = Module1.elk(this.m_map_ses, map_id);
			bool result;
			if (num == uint.MaxValue)
			{
				result = false;
			}
			else
			{
				result = Module1.gzt(this.m_maps_data_prv, num, catOrd);
			}
			return result;
		}

		/// <summary>Determines whether a POI subcategory is visible on the map.</summary>
		/// <param name="map_id">POI map ID.</param>
		/// <param name="catOrd">Number of the POI category (in the order of addition) to which the required subcategory belongs.</param>
		/// <param name="subcatOrd">Number of the subcategory (in the order of addition).</param>
		/// <returns>true if visible; otherwise false.</returns>
		[return: MarshalAs(UnmanagedType.U1)]
		public unsafe bool IsSubcatVisible(uint map_id, uint catOrd, uint subcatOrd)
		{
			uint num = Module1.elk(this.m_map_ses, map_id);
			bool result;
			if (num == uint.MaxValue)
			{
				result = false;
			}
			else
			{
				result = Module1.gzs(this.m_maps_data_prv, num, catOrd, subcatOrd);
			}
			return result;
		}

		/// <summary>Sets the POI category visibility on the map.</summary>
		/// <param name="map_id">POI map ID.</param>
		/// <param name="catOrd">Number of the category (in the order of addition).</param>
		/// <param name="isVisible">true if visible; otherwise false.</param>
		/// <returns>true if the operation is completed without errors; otherwise, false.</returns>
		[return: MarshalAs(UnmanagedType.U1)]
		public unsafe bool SetCatVisibility(uint map_id, uint catOrd, [MarshalAs(UnmanagedType.U1)] bool isVisible)
		{
			uint num = Module1.elk(this.m_map_ses, map_id);
			bool result;
			if (num == uint.MaxValue)
			{
				result = false;
			}
			else
			{
				// The setter's own result is not checked; true here only means map_id resolved.
				Module1.gzr(this.m_maps_data_prv, num, catOrd, isVisible);
				result = true;
			}
			return result;
		}

		/// <summary>Sets the visibility of a POI subcategory on the map.</summary>
		/// <param name="map_id">POI map ID.</param>
		/// <param name="catOrd">Number of the POI category (in the order of addition) to which the required subcategory belongs.</param>
		/// <param name="subcatOrd">Number of the subcategory (in the order of addition).</param>
		/// <param name="isVisible">true if visible; otherwise false.</param>
		/// <returns>true if the operation is completed without errors; otherwise, false.</returns>
		[return: MarshalAs(UnmanagedType.U1)]
		public unsafe bool SetSubcatVisibility(uint map_id, uint catOrd, uint subcatOrd, [MarshalAs(UnmanagedType.U1)] bool isVisible)
		{
			uint num = Module1.elk(this.m_map_ses, map_id);
			bool result;
			if (num == uint.MaxValue)
			{
				result = false;
			}
			else
			{
				Module1.gzq(this.m_maps_data_prv, num, catOrd, subcatOrd, isVisible);
				result = true;
			}
			return result;
		}

		/// <summary>Determines whether the map layer is visible.</summary>
		/// <param name="layerNo">Number of the map layer.</param>
		/// <returns>true if visible; otherwise false.</returns>
		[return: MarshalAs(UnmanagedType.U1)]
		public unsafe bool IsLayerVisible(uint layerNo)
		{
			return Module1.gzp(this.m_maps_data_prv, layerNo);
		}

		/// <summary>Sets the visibility of map layers.</summary>
		/// <param name="layerNo">Number of the map layer.</param>
		/// <param name="isVisible">true if visible; otherwise false.</param>
		public unsafe void SetLayerVisibility(uint layerNo, [MarshalAs(UnmanagedType.U1)] bool isVisible)
		{
			Module1.gzo(this.m_maps_data_prv, layerNo, isVisible);
		}
	}
}

namespace MapEngine
{
	/// <summary>Contains methods for route calculation and navigation by streets.</summary>
	public partial class StreetRoute : IDisposable
	{
		private unsafe CRoutingSession* m_rte_session;

		private unsafe CRoutingExecuter* m_rte_executer;

		private unsafe CStartAndFinishGenerator* m_connection_gen;

		private unsafe CExplicator* m_explicator;

		private unsafe CRteConnection* m_start;

		private unsafe CRteConnection* m_finish;

		private unsafe CIntermediatePointsContainer* m_int_pts_cont;

		private unsafe CPathManager* m_path_manager;

		private unsafe CManeuversList* m_man_list;

		private MWorldRect m_path_bnd_box;

		private double m_path_length;

		private double m_path_time;

		private unsafe int* m_man_to_ip_accordance;

		private int m_failed_connections_qty;

		private MPoint m_failed_connection;

		private bool m_are_uncompatible_maps_exist;

		private bool m_is_initialized;

		/// <summary>Initializes an instance of the <see cref="T:MapEngine.StreetRoute"></see> class.</summary>
		/// <param name="rte_session">The <see cref="T:MapEngine.tag_CRoutingSession"></see> object that contains this instance of the <see cref="T:MapEngine.StreetRoute"></see> class.</param>
		public unsafe StreetRoute(CRoutingSession* rte_session)
		{
			// The flag is cleared before Init so that it reads false if Init does not finish.
			this.m_is_initialized = false;
			this.Init(rte_session);
		}

		/// <summary>Calculates route or path.</summary>
		/// <param name="segment">The list of points that defines a segment.</param>
		/// <param name="routing_mode">The routing mode. It can be either of the <see cref="T:MapEngine.EStreetRouteMode"></see> enumeration values.</param>
		/// <returns>The value of the <see cref="T:MapEngine.ERoutingCalcResult"></see> enumeration.</returns>
		public ERoutingCalcResult CalculateRoute(List<MPoint> segment, EStreetRouteMode routing_mode)
		{
			// Native results from a previous calculation are released first, so a failed Connect
			// leaves the route empty rather than holding stale maneuvers.
			this.Clear();
			ERoutingCalcResult result = this.Connect(segment);
			ERoutingCalcResult result2;
			if (result != ERoutingCalcResult.ERCR_NO_ERRORS)
			{
				result2 = result;
			}
			else
			{
				result2 = this.CalculateRouteInner(routing_mode);
			}
			return result2;
		}

		/// <summary>Calculates route or path made of several segments.</summary>
		/// <param name="route">The list of segments, each defined by a list of points.</param>
		/// <param name="routing_mode">The routing mode. It can be either of the <see cref="T:MapEngine.EStreetRouteMode"></see> enumeration values.</param>
		/// <returns>The value of the <see cref="T:MapEngine.ERoutingCalcResult"></see> enumeration.</returns>
		public ERoutingCalcResult CalculateRoute(List<List<MPoint>> route, EStreetRouteMode routing_mode)
		{
			this.Clear();
			ERoutingCalcResult result = this.Connect(route);
			if (result != ERoutingCalcResult.ERCR_NO_ERRORS)
			{
				return result;
			}
			return this.CalculateRouteInner(routing_mode);
		}

		/// <summary>Indicates whether a path or a route contains points from unavailable maps.</summary>
		public bool AreNonCompatibleMapsExist
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get
			{
				return this.m_are_uncompatible_maps_exist;
			}
		}

		/// <summary>Gets the pointer to the <see cref="T:MapEngine.tag_CPathManager"></see> object.</summary>
		public unsafe CPathManager* PathManager
		{
			get
			{
				return this.m_path_manager;
			}
		}

		/// <summary>Gets a pointer to the <see cref="T:MapEngine.tag_CManeuversList"></see> object.</summary>
		public unsafe CManeuversList* ManeuversList
		{
			get
			{
				return this.m_man_list;
			}
		}

		/// <summary>Gets the boundary box of a path.</summary>
		public MWorldRect PathBndBox
		{
			get
			{
				return this.m_path_bnd_box;
			}
		}

		/// <summary>Gets the number of maneuvers of a path.</summary>
		public unsafe uint ManeuversQty
		{
			get
			{
				// The maneuver count is a 16-bit value of the native list, so it never exceeds 65535.
				return Module1.GetElementCount(this.m_man_list);
			}
		}

		/// <summary>Gets the number of via points in a path.</summary>
		public unsafe uint ViaPointsQty
		{
			get
			{
				return Module1.hbz(this.m_int_pts_cont);
			}
		}

		/// <summary>Gets the length of a path.</summary>
		public double TravelDistance
		{
			get
			{
				return this.m_path_length;
			}
		}

		/// <summary>Gets the time needed to pass a route or a path.</summary>
		public double TravelTime
		{
			get
			{
				return this.m_path_time;
			}
		}

		/// <summary>Gets the quantity of via points that failed to produce a path.</summary>
		public int FailedConnectionsQty
		{
			get
			{
				return this.m_failed_connections_qty;
			}
		}

		/// <summary>Get coordinates of a via point that failed to produce a path.</summary>
		public MPoint FailedConnection
		{
			get
			{
				return this.m_failed_connection;
			}
		}

		/// <summary>Gets the road name to be used for the next maneuver.</summary>
		/// <param name="man_index">The index of the maneuver.</param>
		/// <returns>The name of the road.</returns>
		public unsafe string GetNextRoadName(uint man_index)
		{
			CManeuversList* man_list = this.m_man_list;
			// The last maneuver has no following road, so it and any index past it return an empty
			// string; with zero maneuvers the count minus one is -1, which cast to uint makes
			// every index return an empty string.
			string result;
			if (man_index >= Module1.GetElementCount(man_list) - 1)
			{
				result = "";
			}
			else
			{
				IntPtr pointer = (IntPtr)(void*)Module1.hca(man_list, man_index);
				// The native name is read as a null-terminated 8-bit string and converted with the
				// system default code page.
				result = new string((sbyte*)((void*)pointer));
			}
			return result;
		}

		/// <summary>Gets coordinates of a maneuver point.</summary>
		/// <param name="man_index">The index of the maneuver.</param>
		/// <returns>The <see cref="T:MapEngine.MPoint"></see> structure that stores the maneuver point coordinates.</returns>
		public unsafe MPoint GetManeuverPointCoords(uint man_index)
		{
			// (-1, -1) is returned for an out-of-range index, so callers must treat it as "no
			// point".
			MPoint result = new MPoint(-1.0, -1.0);
			CManeuversList* man_list = this.m_man_list;
			if (man_index < Module1.GetElementCount(man_list))
			{
				// The point is two doubles at offsets 48 and 56 of the maneuver record: x first,
				// then y.
				tag_GPOINT* pos = (tag_GPOINT*)((byte*)Module1.hca(man_list, man_index) + 48);
				result.x = *(double*)pos;
				result.y = *(double*)((byte*)pos + 8);
			}
			return result;
		}

		/// <summary>Gets the type of a maneuver.</summary>
		/// <param name="man_index">The index of the maneuver.</param>
		/// <returns>The value of the <see cref="T:MapEngine.EManeuverNo"></see> enumeration.</returns>
		public unsafe EManeuverNo GetManeuverNo(uint man_index)
		{
			CManeuversList* man_list = this.m_man_list;
			EManeuverNo result;
			if (man_index < Module1.GetElementCount(man_list))
			{
				result = (EManeuverNo)(*(int*)((byte*)Module1.hca(man_list, man_index) + 68));
			}
			else
			{
				result = EManeuverNo.EMN_UNKNOWN_MANEUVER;
			}
			return result;
		}

		/// <summary>Gets the number of the via point corresponding to a maneuver.</summary>
		/// <param name="man_index">The index of the maneuver.</param>
		/// <returns>The number of the via point.</returns>
		public unsafe int GetViaPointNoForManeuver(uint man_index)
		{
			// There is no bounds check: man_index must be below ManeuversQty and the table must
			// have been built, or this reads outside the allocation.
			return *(int*)((byte*)this.m_man_to_ip_accordance + man_index * 4u);
		}

		/// <summary>Gets the length of a path portion from the maneuver.</summary>
		/// <param name="man_index">The index of the maneuver.</param>
		/// <returns>The length in meters.</returns>
		public unsafe float GetManeuverLength(uint man_index)
		{
			CManeuversList* man_list = this.m_man_list;
			float result;
			if (man_index < Module1.GetElementCount(man_list))
			{
				// -1 marks an out-of-range index; the length is a float at offset 108 of the
				// maneuver record.
				float num = *(float*)((byte*)Module1.hca(man_list, man_index) + 108);
				result = num;
			}
			else
			{
				result = -1f;
			}
			return result;
		}

		/// <summary>Gets the time needed to pass the maneuver.</summary>
		/// <param name="man_index">The index of the maneuver.</param>
		/// <returns>The time in minutes.</returns>
		public unsafe float GetManeuverTime(uint man_index)
		{
			CManeuversList* man_list = this.m_man_list;
			float result;
			if (man_index < Module1.GetElementCount(man_list))
			{
				// The time is a float at offset 112 of the maneuver record; -1 marks an
				// out-of-range index.
				float num = *(float*)((byte*)Module1.hca(man_list, man_index) + 112);
				result = num;
			}
			else
			{
				result = -1f;
			}
			return result;
		}

		/// <summary>Fills a <see cref="T:MapEngine.LinearObject3D"></see> instance with nodes.</summary>
		/// <param name="line">The <see cref="T:MapEngine.LinearObject3D"></see> instance to be filled with nodes.</param>
		public unsafe void FillLinearObject(LinearObject3D line)
		{
			// Starts at maneuver 1, so the first maneuver contributes no nodes.
			uint manIndex = 1u;
			int filled;
			do
			{
				CManeuversList* man_list = this.m_man_list;
				if (manIndex >= Module1.GetElementCount(man_list))
				{
					break;
				}
				uint pointsQty = (uint)(*(int*)((byte*)Module1.hca(man_list, manIndex) + 124));
				uint bufferSize;
				// Each point is 16 bytes (two doubles); above 268435455 points the product would
				// overflow 32 bits, so uint.MaxValue is requested to make the allocation fail
				// instead of returning a short buffer.
				if (pointsQty <= 268435455u)
				{
					bufferSize = pointsQty * 16u;
				}
				else
				{
					bufferSize = uint.MaxValue;
				}
				tag_GPOINT* points = (tag_GPOINT*)Module1.gmu(bufferSize);
				// A zero result from this fill stops the whole loop after this buffer is freed, so
				// later maneuvers add no nodes.
				filled = Module1.hbv(Module1.hca(this.m_man_list, manIndex), this.m_rte_session, points, pointsQty);
				if (filled != 0 && 0u < pointsQty)
				{
					byte* current = (byte*)points;
					uint remaining = pointsQty;
					do
					{
						MPoint item = default(MPoint);
						item.x = *(double*)current;
						item.y = *(double*)(current + 8);
						line.AddNode(item);
						current += 16;
						remaining -= 1u;
					}
					while (remaining > 0u);
				}
				// The buffer is freed on every pass, including when the fill returned zero.
				Module1.ght(points);
				manIndex += 1u;
			}
			while (filled != 0);
		}

		/// <summary>Gets a pointer to the <see cref="T:MapEngine.tag_CRoutingSession"></see> object.</summary>
		/// <returns>Pointer to the <see cref="T:MapEngine.tag_CRoutingSession"></see> object.</returns>
		public unsafe CRoutingSession* GetRoutingSession()
		{
			return this.m_rte_session;
		}

		/// <summary>Clears fields of the current instance and releases native resources.</summary>
		private unsafe void Clear()
		{
			Module1.hcn(this.m_start);
			Module1.hcn(this.m_finish);
			Module1.hcm(this.m_int_pts_cont);
			Module1.hcl(this.m_path_manager);
			Module1.hck(this.m_man_list);
			Module1.delete(this.m_man_to_ip_accordance);
			// The pointer is nulled after delete so that a later Clear or ObtainMansToIPAccordance
			// does not free it twice.
			this.m_man_to_ip_accordance = null;
		}

		/// <summary>Gets the accordance between maneuvers indices and via points indices.</summary>
		private unsafe void ObtainMansToIPAccordance()
		{
			// The table has one int per maneuver; any previous table is freed before reallocating.
			int mansQty = (int)Module1.GetElementCount(this.m_man_list);
			if (this.m_man_to_ip_accordance != null)
			{
				Module1.delete(this.m_man_to_ip_accordance);
			}
			uint arg;
			// Above 1073741823 entries, times 4 bytes would overflow 32 bits, so uint.MaxValue is
			// requested instead.
			if ((uint)mansQty <= 1073741823u)
			{
				arg = (uint)(mansQty * 4);
			}
			else
			{
				arg = uint.MaxValue;
			}
			this.m_man_to_ip_accordance = (int*)Module1.gmu(arg);
			int viaPointNo = 0;
			int manIndex = 0;
			if (0 < mansQty)
			{
				do
				{
					// Only maneuvers of type 25 get a via point number, counted from 0 in maneuver
					// order; every other maneuver maps to -1. Example: types [x, 25, x, 25] give
					// [-1, 0, -1, 1].
					if (*(int*)((byte*)Module1.hca(this.m_man_list, (uint)manIndex) + 68) == 25)
					{
						*(int*)((byte*)this.m_man_to_ip_accordance + manIndex * 4) = viaPointNo;
						viaPointNo++;
					}
					else
					{
						*(int*)((byte*)this.m_man_to_ip_accordance + manIndex * 4) = -1;
					}
					manIndex++;
				}
				while (manIndex < mansQty);
			}
		}

		/// <summary>Releases resources.</summary>
		/// <param name="disposing">Responsible for determining whether the method has been called by the developers explicitly or by the Common Language Runtime library.</param>
		protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			this.Release();
		}

		/// <summary>Releases resources.</summary>
		public void Dispose()
		{
			this.Dispose(true);
			GC.SuppressFinalize(this);
		}
	}
}

namespace MapEngine
{
	/// <summary>Contains methods for generating RMP files.</summary>
	public partial class RMPCreator
	{
		private static RMPCreator.RMPProgressChanged ProgressChanged_delegate;

		private static unsafe VectorMapsDataProvider* dataProvider;

		private static string outRMPFile;

		private static string tempPath;

		private static string unitID;

		private static bool cancel;

		private static int minLevel;

		private static int maxLevel;

		private static double number;

		/// <summary>The area of the map to be exported.</summary>
		public static MWorldRect WorldRect = default(MWorldRect);

		/// <summary>Starts generating an RMP file in a background thread.</summary>
		/// <param name="outRMPFile">The path of the RMP file to be created.</param>
		/// <param name="wr">The area of the map to be exported.</param>
		/// <param name="minLevel">The minimum zoom level.</param>
		/// <param name="maxLevel">The maximum zoom level.</param>
		/// <param name="unitID">The ID of the target device.</param>
		public static void CreateRMPFile(string outRMPFile, MWorldRect wr, int minLevel, int maxLevel, string unitID)
		{
			// All state is static, so a second call while a thread is still running overwrites the
			// settings that thread reads.
			cancel = false;
			// GetTempFileName creates an empty file; its name with the extension removed becomes a
			// working folder, and any folder already at that path is deleted with its contents.
			tempPath = Path.GetTempFileName();
			int dotIndex = tempPath.LastIndexOf('.');
			if (dotIndex > 0)
			{
				tempPath = tempPath.Substring(0, dotIndex) + Path.DirectorySeparatorChar;
			}
			RMPCreator.outRMPFile = outRMPFile;
			RMPCreator.WorldRect = wr;
			RMPCreator.minLevel = minLevel;
			RMPCreator.maxLevel = maxLevel;
			RMPCreator.unitID = unitID;
			if (Directory.Exists(tempPath))
			{
				Directory.Delete(tempPath, true);
			}
			Directory.CreateDirectory(tempPath);
			number = 0.0;
			// The file is produced on a new thread; progress arrives through ProgressChanged on
			// that thread, not on the caller's.
			new Thread(new ThreadStart(CreateRMP)).Start();
		}

		/// <summary>Cancels the RMP file generation.</summary>
		public static void Cancel()
		{
			// Sets a flag only; the export thread must notice it, so generation does not stop at
			// once.
			cancel = true;
		}

		/// <summary>Sets the data provider used for generating RMP files.</summary>
		/// <param name="dataProvider">Pointer to the <see cref="T:MapEngine.VectorMapsDataProvider"></see> object.</param>
		public static unsafe void SetDataProvider(VectorMapsDataProvider* dataProvider)
		{
			RMPCreator.dataProvider = dataProvider;
		}

		/// <summary>Occurs when the progress changed.</summary>
		public static event RMPCreator.RMPProgressChanged ProgressChanged
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				RMPCreator.RMPProgressChanged rmpprogressChanged = RMPCreator.ProgressChanged_delegate;
				RMPCreator.RMPProgressChanged rmpprogressChanged2;
				do
				{
					rmpprogressChanged2 = rmpprogressChanged;
					// Lock-free add: the combined delegate is stored only if the field still holds
					// the value read, otherwise the loop retries with the newer value.
					RMPCreator.RMPProgressChanged value2 = (RMPCreator.RMPProgressChanged)Delegate.Combine(rmpprogressChanged2, value);
					rmpprogressChanged = Interlocked.CompareExchange<RMPCreator.RMPProgressChanged>(ref RMPCreator.ProgressChanged_delegate, value2, rmpprogressChanged2);
				}
				while (rmpprogressChanged != rmpprogressChanged2);
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				RMPCreator.RMPProgressChanged rmpprogressChanged = RMPCreator.ProgressChanged_delegate;
				RMPCreator.RMPProgressChanged rmpprogressChanged2;
				do
				{
					rmpprogressChanged2 = rmpprogressChanged;
					RMPCreator.RMPProgressChanged value2 = (RMPCreator.RMPProgressChanged)Delegate.Remove(rmpprogressChanged2, value);
					rmpprogressChanged = Interlocked.CompareExchange<RMPCreator.RMPProgressChanged>(ref RMPCreator.ProgressChanged_delegate, value2, rmpprogressChanged2);
				}
				while (rmpprogressChanged != rmpprogressChanged2);
			}
		}

		/// <summary>Raises the <see cref="E:MapEngine.RMPCreator.ProgressChanged"></see> event.</summary>
		/// <param name="value0">The percentage of progress.</param>
		[SpecialName]
		protected static void raise_ProgressChanged(double value0)
		{
			// Copying to a local first means a concurrent remove between the null check and the
			// call cannot leave a null delegate to invoke.
			RMPCreator.RMPProgressChanged progressChanged = RMPCreator.ProgressChanged_delegate;
			if (progressChanged != null)
			{
				progressChanged(value0);
			}
		}

		/// <summary>Represents the method that is lined with the <see cref="E:MapEngine.RMPCreator.ProgressChanged"></see> event.</summary>
		/// <param name="number">The percentage of progress.</param>
		public delegate void RMPProgressChanged(double number);
	}
}
