using System;
using System.Collections.Generic;
using System.Drawing;

namespace MapEngine
{
    // Members whose jobs (issue 10) are not written yet; they keep the classes of issue 9 compiling.
    public class ManagedAddressSearcher
    {
        public unsafe ManagedAddressSearcher(CMapSession* session, MapsInfoManager info_man) { throw new NotImplementedException(); }
    }

    public class CommonMapObjectInfo
    {
        public unsafe CMapObject* GetMapObject(int index) { throw new NotImplementedException(); }
    }

    public class LinearObject3D
    {
        public void AddNode(MPoint node) { throw new NotImplementedException(); }
    }

    public partial class InspectionTool3D
    {
        public unsafe InspectionTool3D(CMapSession* session, TilesManager* tiles_manager, CoordinateSystemBase* cs, UserDisplayData* user_data) : base(user_data) { throw new NotImplementedException(); }
        public override List<InspectionInfoBase> ExecuteObjectsInspection(ValueType point, int objectsCount, ObjectsType objectsType) { throw new NotImplementedException(); }
        public override MPoint3D GetCoordinates(ValueType point) { throw new NotImplementedException(); }
        public override MPoint3D GetTileInfo(ValueType point) { throw new NotImplementedException(); }
        public override unsafe double CalculateObjectVisScale(CMapObject* @object, Size screen_size) { throw new NotImplementedException(); }
        public override unsafe LAYERRECT* GetRectForMapObject(LAYERRECT* p0, CMapObject* @object, Size screen_size) { throw new NotImplementedException(); }
    }

    public partial class InspectionToolCosmos
    {
        public unsafe InspectionToolCosmos(CMapDisplay* display, UserDisplayData* user_data) : base(user_data) { throw new NotImplementedException(); }
        public override List<InspectionInfoBase> ExecuteObjectsInspection(ValueType point, int objectsCount, ObjectsType objectsType) { throw new NotImplementedException(); }
        public override MPoint3D GetCoordinates(ValueType point) { throw new NotImplementedException(); }
        public override MPoint3D GetTileInfo(ValueType point) { throw new NotImplementedException(); }
        public override unsafe double CalculateObjectVisScale(CMapObject* @object, Size screen_size) { throw new NotImplementedException(); }
        public override unsafe LAYERRECT* GetRectForMapObject(LAYERRECT* p0, CMapObject* @object, Size screen_size) { throw new NotImplementedException(); }
    }

    public partial class IconPointer
    {
        public void SetIcon(string icon_name, string folder, string default_name) { throw new NotImplementedException(); }
        public void SetIcon(string icon_name) { throw new NotImplementedException(); }
        public MPoint Position { get { return MPoint.Invalid; } set { throw new NotImplementedException(); } }
    }

    public partial class MeshModel
    {
        private void Clear() { throw new NotImplementedException(); }
        private unsafe bool Load(IDirect3DDevice9* device) { throw new NotImplementedException(); }
        private unsafe bool StoreCloned(IDirect3DDevice9* device) { throw new NotImplementedException(); }
        internal unsafe void DrawCosmos(IDirect3DDevice9* device, MPoint pos) { throw new NotImplementedException(); }
    }

    public partial class MemoryLineSegment
    {
        private void hlx() { throw new NotImplementedException(); }
    }

    public partial class StreetRoute
    {
        private unsafe void Init(CRoutingSession* session) { throw new NotImplementedException(); }
        private ERoutingCalcResult Connect(List<MPoint> segment) { throw new NotImplementedException(); }
        private ERoutingCalcResult Connect(List<List<MPoint>> route) { throw new NotImplementedException(); }
        private ERoutingCalcResult CalculateRouteInner(EStreetRouteMode mode) { throw new NotImplementedException(); }
        private void Release() { throw new NotImplementedException(); }
    }

    public partial class RMPCreator
    {
        private static void CreateRMP() { throw new NotImplementedException(); }
    }

    public partial class MapEngine2
    {
        protected void InitRoutingDB() { }
        protected void InitConnection() { }
        protected void InitExplication() { }
        protected void InitRoutingAlgorithm() { }
    }
}

internal partial class Module1
{
    internal static unsafe void* gmu(uint size) { throw new NotImplementedException(); }
    internal static unsafe uint hbz(CIntermediatePointsContainer* c) { throw new NotImplementedException(); }
    internal static unsafe void* hca(CManeuversList* l, uint i) { throw new NotImplementedException(); }
    internal static unsafe int hbv(void* m, CRoutingSession* s, tag_GPOINT* p, uint n) { throw new NotImplementedException(); }
    internal static unsafe void hcn(CRteConnection* c) { throw new NotImplementedException(); }
    internal static unsafe void hcm(CIntermediatePointsContainer* c) { throw new NotImplementedException(); }
    internal static unsafe void hcl(CPathManager* c) { throw new NotImplementedException(); }
    internal static unsafe void hck(CManeuversList* c) { throw new NotImplementedException(); }
    internal static unsafe void eju(MemoryLineNative* l) { throw new NotImplementedException(); }
    internal static unsafe void ejx(MemoryLineNative* l, int* p, int n) { throw new NotImplementedException(); }
    internal static unsafe void ejy(MemoryLineNative* l, uint* p, uint n) { throw new NotImplementedException(); }
    internal static unsafe bool ejz(MemoryLineNative* l, int n) { throw new NotImplementedException(); }
    internal static unsafe bool ejz(MemoryLineNative* l, double e) { throw new NotImplementedException(); }
    internal static unsafe bool ejs(MemoryLineSegmentNative* l, int n) { throw new NotImplementedException(); }
    internal static unsafe bool ejs(MemoryLineSegmentNative* l, double e) { throw new NotImplementedException(); }
    internal static unsafe void eke(qq* l, uint* p, uint n) { throw new NotImplementedException(); }
}
