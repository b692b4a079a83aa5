using System;
using System.Runtime.InteropServices;
using System.Drawing;
using System.Collections.Generic;

namespace MapEngine
{
	/// <summary>
	/// Base for the per-mode tools that find objects under a screen point.
	/// </summary>
	public abstract class InspectionTool
	{
        public enum ObjectsType
        {
            UserObjects = 0,
            MapObjects = 1,
            UserAndMapObjects = 2
        }

		/// <summary>
		/// Returns a list of objects at the point. First object will be the top one on termination.
		/// </summary>
		/// <param name="point">Location selected on the screen. </param>
		/// <param name="objectsCount">Maximum count of objects inside returned list.</param>
		/// <param name="objectsType">Determines objects to return..</param>
		/// <returns>List of objects inside the acceptable area of point.</returns>
		public abstract List<InspectionInfoBase> ExecuteObjectsInspection(ValueType point, Int32 objectsCount, ObjectsType objectsType);
        /// <summary>
        /// Checks whether a world point lies in the range accepted for lookups.
        /// </summary>
        [return: MarshalAs(UnmanagedType.I1)] public abstract bool IsCorrectCoordinates(MPoint3D world_point);
        public abstract MPoint3D GetCoordinates(ValueType point);
        public abstract MPoint3D GetTileInfo(ValueType point);

        public abstract unsafe double CalculateObjectVisScale(CMapObject* @object, Size screen_size);

        public abstract unsafe LAYERRECT* GetRectForMapObject(LAYERRECT* p0, CMapObject* @object, Size screen_size);

        /// <summary>
        /// Native user display data passed in at construction. This class does not release it.
        /// </summary>
        protected unsafe UserDisplayData* user_data;

        /// <summary>
        /// Stores the pointer as given. The caller keeps ownership.
        /// </summary>
        public unsafe InspectionTool(UserDisplayData* user_data)
        {
            this.user_data = user_data;
        }
	}
}
