/*
 * Abstract base for map object information. It stores the object's name and category and leaves
 * naming, geometry, shape type, textual description and Clone to subclasses.
 */
using System;
using System.Collections.Generic;

namespace MapEngine
{

    public abstract class MapObjectInfoBase : IDisposable
    {

        /// <summary>
        /// Object's name, empty string if unnamed
        /// </summary>
        protected string name;
        /// <summary>
        /// Layer's name, empty string if unnamed
        /// </summary>
        protected string category;

        #region Constructor

        public MapObjectInfoBase(string name_, string category_)
        {
            name = name_;
            category = category_;
        }

        #endregion

        public abstract MapObjectInfoBase Clone();

		#region IDisposable Members

		/// <summary>
		/// Empty hook where subclasses release their own resources. The public Dispose calls it
		/// with true and then suppresses finalization.
		/// </summary>
		protected virtual void Dispose(Boolean a)
		{
		}

		#endregion

		#region Methods & Properties

        public abstract string GetObjectName();
        public abstract string GetCategoryName();
        /// <summary>
        /// Results come back through the two ref arguments: a center point and a bounding
        /// rectangle.
        /// </summary>
        public abstract void GetGeometry(ref MPoint center, ref MWorldRect bndBox);
        public abstract EObjectShapeType ShapeType { get; }
        public abstract List<StringDescriptionItem> GetTextualDescriptionOfObject();

		#endregion

		#region IDisposable Members

		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
		}		

		#endregion
    }
}
