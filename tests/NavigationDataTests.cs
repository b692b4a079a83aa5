/*
 * These xUnit tests drive the navigation data store through pelneRaContext. Each test opens
 * "user.uds" in its own temporary folder, writes records, and usually terminates and reopens the
 * store to check what was kept. Every context a test creates is recorded so that Dispose can
 * release it before the folder is deleted. The tests cover transactions, deletion, links, null
 * fields, reordering via points with a checkpoint, walking a track's segments and points, query
 * filters, notifications, synchronization with a unit store, and native error statuses.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.Serialization.Formatters.Binary;
using Xunit;

namespace NavigationDataTests
{
    // Inside the namespace, so that the store's classes win over the native structs of the same
    // name in the global namespace.
    using NavigationData;

    public class NavigationDataTests : IDisposable
    {
        /// <summary>
        /// Each test gets a fresh instance and so a new GUID folder name, written without dashes in
        /// "N" format, which keeps tests from sharing a store file.
        /// </summary>
        private readonly string folder = Path.Combine(Path.GetTempPath(), "uds-" + Guid.NewGuid().ToString("N"));
        /// <summary>
        /// Tests that build a context directly, not through Open or OpenUnit, add it here
        /// themselves so that Dispose still releases it.
        /// </summary>
        private readonly List<pelneRaContext> contexts = new List<pelneRaContext>();

        public NavigationDataTests()
        {
            Directory.CreateDirectory(folder);
        }

        public void Dispose()
        {
            // Every context is disposed first, then the folder is deleted recursively along with
            // any store files the test left in it.
            foreach (pelneRaContext ctx in contexts)
                ctx.Dispose();
            Directory.Delete(folder, true);
        }

        /// <summary>
        /// The first call on an empty folder creates the store, because tests write records
        /// straight after it and read them back after reopening.
        /// </summary>
        private pelneRaContext Open()
        {
            pelneRaContext ctx = new pelneRaContext();
            contexts.Add(ctx);
            ctx.Open(folder, "user.uds", "", 0, 0);
            return ctx;
        }

        /// <summary>
        /// OIDs are kept in the order the list yields them, so comparisons with an ordered list
        /// also check that records come back in write order.
        /// </summary>
        private static List<uint> WayPoints(pelneRaContext ctx)
        {
            List<uint> oids = new List<uint>();
            foreach (belnotiaCUdsWayPoint wp in ctx.WayPoint())
                oids.Add(wp.GetOID());
            return oids;
        }

        [Fact]
        public void CommittedRecordsAreFoundAfterReopen()
        {
            pelneRaContext ctx = Open();
            Assert.True(ctx.IsOpened());
            ctx.BeginTrans();
            Assert.True(ctx.IsInTransaction());
            belnotiaCUdsWayPoint first = new belnotiaCUdsWayPoint(ctx);
            first.Write();
            belnotiaCUdsWayPoint second = new belnotiaCUdsWayPoint(ctx);
            second.Write();
            belnotiaCUdsRoute route = new belnotiaCUdsRoute(ctx);
            route.Write();
            // Commit ends the transaction and Terminate closes the context; the records are then
            // read only through a new context on the same file.
            ctx.Commit();
            Assert.False(ctx.IsInTransaction());
            ctx.Terminate();
            Assert.False(ctx.IsOpened());

            pelneRaContext reopened = Open();
            // Records come back in write order: first, then second.
            Assert.Equal(new List<uint> { first.GetOID(), second.GetOID() }, WayPoints(reopened));
            List<belnotiaCUdsRoute> routes = new List<belnotiaCUdsRoute>();
            foreach (belnotiaCUdsRoute r in reopened.Route())
                routes.Add(r);
            Assert.Single(routes);
            // routes[0] is a new object read through another context, so this holds only because
            // the record type defines == as a comparison of the stored records, not of references.
            Assert.True(routes[0] == route);
            Assert.False(routes[0].IsNull());
        }

        [Fact]
        public void EveryRecordTypeIsListedByItsOwnList()
        {
            pelneRaContext ctx = Open();
            // The public parameterless methods declared on pelneRaContext itself are treated as
            // record lists, and exactly 33 are expected. The record type of each list is the
            // return type of its Get method.
            MethodInfo[] lists = typeof(pelneRaContext).GetMethods()
                .Where(m => m.DeclaringType == typeof(pelneRaContext) && m.GetParameters().Length == 0).ToArray();
            Assert.Equal(33, lists.Length);
            foreach (MethodInfo list in lists)
            {
                Type record = list.ReturnType.GetMethod("Get").ReturnType;
                // One record of each type is built with the context as its only constructor
                // argument and stored by the parameterless Write.
                record.GetMethod("Write", Type.EmptyTypes).Invoke(Activator.CreateInstance(record, ctx), null);
            }
            foreach (MethodInfo list in lists)
            {
                // Each list must yield exactly one object of its own record type, which shows that
                // no list picks up records of another type.
                List<object> found = ((IEnumerable)list.Invoke(ctx, null)).Cast<object>().ToList();
                Assert.Single(found);
                Assert.IsType(list.ReturnType.GetMethod("Get").ReturnType, found[0]);
            }
        }

        [Fact]
        public void AbortedTransactionLeavesNothing()
        {
            pelneRaContext ctx = Open();
            ctx.BeginTrans();
            belnotiaCUdsWayPoint wp = new belnotiaCUdsWayPoint(ctx);
            wp.Write();
            // Inside the open transaction the written waypoint is already listed.
            Assert.Single(WayPoints(ctx));
            ctx.Abort();
            Assert.Empty(WayPoints(ctx));
            // Abort removes the record from the list and also marks the in-memory object as
            // deleted.
            Assert.True(wp.IsDeleted());
            ctx.Terminate();

            // Nothing from the aborted transaction reaches the file.
            Assert.Empty(WayPoints(Open()));
        }

        [Fact]
        public void DeletedRecordIsGoneAfterReopen()
        {
            pelneRaContext ctx = Open();
            // No transaction is begun here, yet both writes persist after Terminate.
            new belnotiaCUdsWayPoint(ctx).Write();
            belnotiaCUdsWayPoint kept = new belnotiaCUdsWayPoint(ctx);
            kept.Write();
            ctx.Terminate();

            pelneRaContext reopened = Open();
            foreach (belnotiaCUdsWayPoint wp in reopened.WayPoint())
            {
                if (wp.GetOID() != kept.GetOID())
                {
                    // Every waypoint except kept is deleted while the list is being walked, and
                    // the deletion persists after Terminate without any Commit.
                    wp.Delete();
                    Assert.True(wp.IsDeleted());
                }
            }
            reopened.Terminate();

            Assert.Equal(new List<uint> { kept.GetOID() }, WayPoints(Open()));
        }

        [Fact]
        public void LinkedRecordIsReadBackAndUnsetLinkIsNull()
        {
            pelneRaContext ctx = Open();
            belnotiaCUdsCategory category = new belnotiaCUdsCategory(ctx);
            category.Write();
            belnotiaCUdsWayPoint wp = new belnotiaCUdsWayPoint(ctx);
            // A link that was never set reads as null even before the record is written.
            Assert.True(wp.Category.IsNull());
            wp.Category = category;
            wp.Write();
            ctx.Terminate();

            foreach (belnotiaCUdsWayPoint read in Open().WayPoint())
            {
                Assert.Equal(category.GetOID(), read.Category.GetOID());
                Assert.True(read.SubCategory.IsNull());
                // An unset link is null but not deleted, so IsNull and IsDeleted are separate
                // states.
                Assert.False(read.SubCategory.IsDeleted());
            }
        }

        [Fact]
        public void FieldsOfEachKindAreReadBackAndNullStaysNull()
        {
            pelneRaContext ctx = Open();
            DateTime when = new DateTime(2008, 5, 1, 10, 0, 0);
            belnotiaCUdsGeoPoint point = new belnotiaCUdsGeoPoint(ctx);
            point.Latitude = 47.25;
            belnotiaCUdsWayPoint wp = new belnotiaCUdsWayPoint(ctx);
            wp.Name = "Home";
            wp.TimeStamp = when;
            wp.Comment = "dropped";
            // Assigning UDS.Null after a value clears the field, so the stored Comment is null and
            // not "dropped".
            wp.Comment = UDS.Null;
            wp.GeoPoint = point;
            wp.Write();
            ctx.Terminate();

            belnotiaCUdsWayPoint read = Open().WayPoint().Cast<belnotiaCUdsWayPoint>().Single();
            Assert.Equal("Home", (string)read.Name);
            Assert.Equal(when, (DateTime)read.TimeStamp);
            Assert.Equal(47.25, (double)read.GeoPoint.Latitude);
            Assert.True(read.Comment.IsNull());
            // The geo point was stored through the waypoint's Write; Longitude was never set and
            // reads back as null.
            Assert.True(read.GeoPoint.Longitude.IsNull());
            // Reading a null string field through a method throws with status -65563, the same
            // status that converting a null field to int gives.
            Assert.Equal(-65563, Assert.Throws<pelneRaException>(() => read.Comment.ToLower()).GetStatus());
        }

        /// <summary>
        /// Cast walks the sequence with foreach, which disposes it, so callers pass a freshly
        /// fetched ViaPointList each time.
        /// </summary>
        private static List<uint> Order(belnotiaCUdsViaPointSequence list)
        {
            return list.Cast<belnotiaCUdsViaPoint>().Select(vp => vp.GetOID()).ToList();
        }

        [Fact]
        public void ViaPointsAreReorderedAndRevertedToTheCheckpoint()
        {
            pelneRaContext ctx = Open();
            belnotiaCUdsRoute route = new belnotiaCUdsRoute(ctx);
            belnotiaCUdsRouteSegment segment = new belnotiaCUdsRouteSegment(ctx);
            segment.Route = route;
            // Only route.Write is called below. The segment and its three via points are still
            // stored, since they are read back through the route.
            for (int i = 0; i < 3; i++)
            {
                belnotiaCUdsViaPoint vp = new belnotiaCUdsViaPoint(ctx);
                vp.RouteSegment = segment;
                segment.ViaPointList.PushBack(vp);
            }
            route.Write();
            ctx.Terminate();

            belnotiaCUdsRouteSegment read = Open().Route().Cast<belnotiaCUdsRoute>().Single().RouteSegments().Cast<belnotiaCUdsRouteSegment>().Single();
            // foreach disposes the sequence it walks, so each walk takes a new one.
            List<uint> order = Order(read.ViaPointList);
            belnotiaCUdsViaPointSequence list = read.ViaPointList;
            Assert.Equal(3, order.Count);
            // The order is saved before any move so that Revert can restore it.
            list.Checkpoint();
            list.Reset();
            // After Reset and one MoveNext the cursor is on the first item, and MoveUp returns
            // false there because nothing sits above it.
            list.MoveNext();
            Assert.False(list.MoveUp());
            list.MoveNext();
            // On the second item MoveUp swaps it with the first, which gives the order 1, 0, 2.
            Assert.True(list.MoveUp());
            Assert.Equal(new List<uint> { order[1], order[0], order[2] }, Order(read.ViaPointList));
            // Revert returns the list to the order saved at Checkpoint.
            list.Revert();
            Assert.Equal(order, Order(read.ViaPointList));
        }

        [Fact]
        public void TrackSegmentsAndPointsAreWalkedInOrder()
        {
            pelneRaContext ctx = Open();
            mgnCUdsTrack track = new mgnCUdsTrack(ctx);
            for (int s = 0; s < 2; s++)
            {
                mgnCUdsTrackSegment segment = new mgnCUdsTrackSegment(ctx);
                segment.Track = track;
                for (int p = 0; p < 2; p++)
                {
                    mgnCUdsTrackPoint point = new mgnCUdsTrackPoint(ctx);
                    // Latitudes of 10*s+p give 0 and 1 in segment 0 and 10 and 11 in segment 1, so
                    // one expected list checks both the segment order and the point order.
                    point.Latitude = 10 * s + p;
                    point.TrackSegment = segment;
                }
            }
            // An empty track is written before the real one; walking it adds no latitudes.
            new mgnCUdsTrack(ctx).Write();
            // Segments and points are never written directly; they are stored through the track's
            // Write.
            track.Write();
            track.Dispose();
            ctx.Terminate();

            List<double> latitudes = new List<double>();
            foreach (mgnCUdsTrack read in Open().Track())
            {
                foreach (mgnCUdsTrackSegment segment in read.TrackSegments())
                    foreach (mgnCUdsTrackPoint point in segment.TrackPoints())
                    {
                        latitudes.Add(point.Latitude);
                        point.Dispose();
                    }
                read.Dispose();
            }
            Assert.Equal(new List<double> { 0, 1, 10, 11 }, latitudes);
        }

        private class NameFilter : pelneRaFilter<belnotiaCUdsWayPoint>
        {
            public override FilterStatus ApplyFilter(object o)
            {
                string name = ((belnotiaCUdsWayPoint)o).Name;
                // "stop" ends the walk, names starting with "x" are left out, and all other names
                // are accepted.
                return name == "stop" ? FilterStatus.Stop : name.StartsWith("x") ? FilterStatus.Skip : FilterStatus.Accept;
            }
        }

        [Fact]
        public void FilterOfTheQuerySkipsAndStops()
        {
            pelneRaContext ctx = Open();
            foreach (string name in new[] { "a", "xb", "c", "stop", "d" })
            {
                belnotiaCUdsWayPoint wp = new belnotiaCUdsWayPoint(ctx);
                wp.Name = name;
                wp.Write();
            }
            pelneRaQuery query = new pelneRaQuery();
            NameFilter filter = new NameFilter();
            query["filter"] = filter;
            Assert.Same(filter, query["filter"]);
            // With a, xb, c, stop and d in write order, a is accepted, xb is skipped, c is
            // accepted, and stop ends the query, so d is never reached.
            Assert.Equal(new[] { "a", "c" }, ctx.WayPoint(query).Cast<belnotiaCUdsWayPoint>().Select(wp => (string)wp.Name));
            // The unfiltered list still sees all five, so the filter applies only to the query
            // that carries it.
            Assert.Equal(5, ctx.WayPoint().Cast<object>().Count());
        }

        [Fact]
        public void WriteAndDeleteAreNotifiedToEveryContextOnTheStore()
        {
            pelneRaContext ctx = Open();
            // other is built from ctx and is notified of changes to the same store.
            pelneRaContext other = new pelneRaContext(ctx);
            contexts.Add(other);
            List<string> seen = new List<string>();
            ctx.OnNotify += (c, nc, source) => { seen.Add("ctx " + ((belnotiaCUdsWayPoint)source).IsDeleted()); return belnotiaHandlerResponse.Success; };
            other.OnNotify += (c, nc, source) => { seen.Add("other " + ((belnotiaCUdsWayPoint)source).IsDeleted()); return belnotiaHandlerResponse.Success; };
            belnotiaCUdsWayPoint wp = new belnotiaCUdsWayPoint(ctx);
            wp.Write();
            wp.Delete();
            // Write and then Delete each notify ctx before other. IsDeleted is already true when
            // the handlers for Delete run.
            Assert.Equal(new List<string> { "ctx False", "other False", "ctx True", "other True" }, seen);
        }

        private pelneRaContext OpenUnit()
        {
            pelneRaContext device = new pelneRaContext();
            contexts.Add(device);
            // This overload, with true as its sixth argument, opens the store on the unit side;
            // without a connected unit it fails with -65582.
            device.Open("user.uds", "", 0, 0, "", true, "", "");
            return device;
        }

        /// <summary>
        /// The new geo point is not written itself; it is stored through the waypoint's Write.
        /// </summary>
        private static belnotiaCUdsWayPoint WayPoint(pelneRaContext ctx, string name, double latitude)
        {
            belnotiaCUdsGeoPoint point = new belnotiaCUdsGeoPoint(ctx);
            point.Latitude = latitude;
            belnotiaCUdsWayPoint wp = new belnotiaCUdsWayPoint(ctx);
            wp.Name = name;
            wp.GeoPoint = point;
            wp.Write();
            return wp;
        }

        private static List<string> Names(pelneRaContext ctx)
        {
            // Entries of the form "name latitude" are sorted, so the comparisons do not depend on
            // the order of either list.
            return ctx.WayPoint().Cast<belnotiaCUdsWayPoint>().Select(wp => (string)wp.Name + " " + (double)wp.GeoPoint.Latitude).OrderBy(n => n).ToList();
        }

        [Fact]
        public void SynchronizationCopiesNewWayPointsAndAsksOnConflict()
        {
            using (UnitFolder unit = new UnitFolder())
            {
                pelneRaContext pc = Open();
                pelneRaContext device = OpenUnit();
                belnotiaCUdsWayPoint home = WayPoint(pc, "home", 1);
                WayPoint(device, "mill", 2);
                new belnotiaCUdsRoute(pc).Write();
                // The UdsSynchWayPoint selection copies waypoints only, so the route written on pc
                // never reaches the device.
                belnotiaCUdsNetSynchronization sync = new belnotiaCUdsNetSynchronization(belnotiaCUdsNetSynchronization.UdsSynchWayPoint);
                List<string> progress = new List<string>();
                // The count covers both directions: pc's home goes to the unit as 1 of 2, then the
                // unit's mill comes to pc as 2 of 2.
                sync.OnRecordComplete += (obj, direction, done, all) => { progress.Add(direction + " " + done + "/" + all); return false; };
                sync.Start(pc, device);
                sync.Complete(true);
                Assert.Equal(new List<string> { "PCToUnit 1/2", "UnitToPC 2/2" }, progress);
                Assert.Equal(new List<string> { "home 1", "mill 2" }, Names(pc));
                Assert.Equal(new List<string> { "home 1", "mill 2" }, Names(device));
                Assert.Empty(device.Route());
                // The device store is a real file under the unit folder's Root.
                Assert.True(File.Exists(Path.Combine(unit.Root, "user.uds")));

                home.Name = "home on pc";
                home.Write();
                belnotiaCUdsWayPoint twin = device.WayPoint().Cast<belnotiaCUdsWayPoint>().Single(wp => wp.Name == "home");
                twin.Name = "home on unit";
                twin.Write();
                List<string> conflicts = new List<string>();
                sync = new belnotiaCUdsNetSynchronization(belnotiaCUdsNetSynchronization.UdsSynchWayPoint);
                // home was changed on both sides since the last pass, so exactly one conflict is
                // raised, with the desktop object and the unit object. Returning CR_TARGET leaves
                // both stores holding the unit's name.
                sync.OnConflict += (direction, desktop, unitObject) =>
                {
                    conflicts.Add(((belnotiaCUdsWayPoint)desktop).Name + " / " + ((belnotiaCUdsWayPoint)unitObject).Name);
                    return belnotiaNetConflictResolution.CR_TARGET;
                };
                sync.Start(pc, device);
                sync.Complete(true);
                Assert.Equal(new List<string> { "home on pc / home on unit" }, conflicts);
                Assert.Equal(new List<string> { "home on unit 1", "mill 2" }, Names(pc));
                Assert.Equal(new List<string> { "home on unit 1", "mill 2" }, Names(device));
            }
        }

        /// <summary>
        /// Runs one waypoint-only pass with no handlers attached.
        /// </summary>
        private static void Synchronize(pelneRaContext pc, pelneRaContext device)
        {
            belnotiaCUdsNetSynchronization sync = new belnotiaCUdsNetSynchronization(belnotiaCUdsNetSynchronization.UdsSynchWayPoint);
            sync.Start(pc, device);
            sync.Complete(true);
        }

        [Fact]
        public void SynchronizingAChangedWayPointAgainUpdatesItsTwinAndGeoPointInPlace()
        {
            using (UnitFolder unit = new UnitFolder())
            {
                pelneRaContext pc = Open();
                pelneRaContext device = OpenUnit();
                belnotiaCUdsWayPoint home = WayPoint(pc, "home", 1);
                Synchronize(pc, device);
                // The geo point reached through the link is changed and written separately from
                // the waypoint.
                belnotiaCUdsGeoPoint point = home.GeoPoint;
                point.Latitude = 3;
                point.Write();
                home.Name = "moved";
                home.Write();
                Synchronize(pc, device);
                // The second pass updates the existing twin in place and adds no second record on
                // the device.
                Assert.Equal(new List<string> { "moved 3" }, Names(device));
                // The unit's file holds the waypoint and its geo point, no older copies.
                object data = new BinaryFormatter().Deserialize(new MemoryStream(File.ReadAllBytes(Path.Combine(unit.Root, "user.uds"))));
                // The file is deserialized as an object graph whose Rows field is a dictionary,
                // read through reflection.
                Assert.Equal(2, ((IDictionary)data.GetType().GetField("Rows").GetValue(data)).Count);
            }
        }

        [Fact]
        public void ErrorsReachTheCallerWithTheNativeStatus()
        {
            // Converting a null field to int throws, and the exception carries status -65563.
            pelneRaException nullField = Assert.Throws<pelneRaException>(() => { int value = (pelneRaField<int>)UDS.Null; });
            Assert.Equal(-65563, nullField.GetStatus());

            pelneRaContext closed = new pelneRaContext();
            contexts.Add(closed);
            // Building a record on a context that was never opened throws with status -65582.
            pelneRaException noStore = Assert.Throws<pelneRaException>(() => new belnotiaCUdsWayPoint(closed));
            Assert.Equal(-65582, noStore.GetStatus());
            // No unit connected: a store on the unit can't be opened.
            Assert.Equal(-65582, Assert.Throws<pelneRaException>(() => closed.Open("user.uds", "", 0, 0, "", true, "", "")).GetStatus());
        }
    }
}
