/*
 * Abstract inspection result that exposes the inspected map object's info and its user-object
 * description.
 */
namespace MapEngine
{
	public abstract class InspectionInfoBase
	{
        public abstract CommonMapObjectInfo mapObjectInfo { get; }
        public abstract UserObjectDesc userObjectDesc { get; }
	}
}
