using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using Xunit;

namespace NavigationDataTests
{
    // Inside the namespace, so that the store's classes win over the native structs of the same
    // name in the global namespace.
    using NavigationData;

    public class NavigationDataTests : IDisposable
    {
        private readonly string folder = Path.Combine(Path.GetTempPath(), "uds-" + Guid.NewGuid().ToString("N"));
        private readonly List<pelneRaContext> contexts = new List<pelneRaContext>();

        public NavigationDataTests()
        {
            Directory.CreateDirectory(folder);
        }

        public void Dispose()
        {
            foreach (pelneRaContext ctx in contexts)
                ctx.Dispose();
            Directory.Delete(folder, true);
        }

        private pelneRaContext Open()
        {
            pelneRaContext ctx = new pelneRaContext();
            contexts.Add(ctx);
            ctx.Open(folder, "user.uds", "", 0, 0);
            return ctx;
        }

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
            ctx.Commit();
            Assert.False(ctx.IsInTransaction());
            ctx.Terminate();
            Assert.False(ctx.IsOpened());

            pelneRaContext reopened = Open();
            Assert.Equal(new List<uint> { first.GetOID(), second.GetOID() }, WayPoints(reopened));
            List<belnotiaCUdsRoute> routes = new List<belnotiaCUdsRoute>();
            foreach (belnotiaCUdsRoute r in reopened.Route())
                routes.Add(r);
            Assert.Single(routes);
            Assert.True(routes[0] == route);
            Assert.False(routes[0].IsNull());
            Assert.Equal(1015, belnotiaCUdsRoute.UDSObjectType());
        }

        [Fact]
        public void EveryRecordTypeIsListedByItsOwnList()
        {
            pelneRaContext ctx = Open();
            MethodInfo[] lists = typeof(pelneRaContext).GetMethods()
                .Where(m => m.DeclaringType == typeof(pelneRaContext) && m.GetParameters().Length == 0).ToArray();
            Assert.Equal(33, lists.Length);
            foreach (MethodInfo list in lists)
            {
                Type record = list.ReturnType.GetMethod("Get").ReturnType;
                record.GetMethod("Write", Type.EmptyTypes).Invoke(Activator.CreateInstance(record, ctx), null);
            }
            foreach (MethodInfo list in lists)
            {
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
            Assert.Single(WayPoints(ctx));
            ctx.Abort();
            Assert.Empty(WayPoints(ctx));
            Assert.True(wp.IsDeleted());
            ctx.Terminate();

            Assert.Empty(WayPoints(Open()));
        }

        [Fact]
        public void DeletedRecordIsGoneAfterReopen()
        {
            pelneRaContext ctx = Open();
            new belnotiaCUdsWayPoint(ctx).Write();
            belnotiaCUdsWayPoint kept = new belnotiaCUdsWayPoint(ctx);
            kept.Write();
            ctx.Terminate();

            pelneRaContext reopened = Open();
            foreach (belnotiaCUdsWayPoint wp in reopened.WayPoint())
            {
                if (wp.GetOID() != kept.GetOID())
                {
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
            Assert.True(wp.Category.IsNull());
            wp.Category = category;
            wp.Write();
            ctx.Terminate();

            foreach (belnotiaCUdsWayPoint read in Open().WayPoint())
            {
                Assert.Equal(category.GetOID(), read.Category.GetOID());
                Assert.True(read.SubCategory.IsNull());
            }
        }

        [Fact]
        public void ErrorsReachTheCallerWithTheNativeStatus()
        {
            pelneRaException nullField = Assert.Throws<pelneRaException>(() => { int value = (pelneRaField<int>)UDS.Null; });
            Assert.Equal(-65563, nullField.GetStatus());

            pelneRaContext closed = new pelneRaContext();
            contexts.Add(closed);
            pelneRaException noStore = Assert.Throws<pelneRaException>(() => new belnotiaCUdsWayPoint(closed));
            Assert.Equal(-65582, noStore.GetStatus());
        }
    }
}
