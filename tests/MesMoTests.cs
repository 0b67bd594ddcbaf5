/*
 * Checks how an MES_MO splits its planned output into lots and moves each lot through a route's
 * operations, using in-memory objects only. Factory builds four machines and one route of three
 * operations. Run subscribes to the MO's hand-offs and logs each lot's operation, machine and
 * plan. It answers each lot in two reports, so the MO is asked for its next step only after the
 * lot's status becomes 2. The two facts compare the logged steps with the expected order and lot
 * sizes.
 */
using System.Collections.Generic;
using System.Linq;
using vs.com.welrilio.dds.util.opc_ua.itf;
using vs.com.welrilio.dds.util.opc_ua.model.mes;
using Xunit;

namespace Tests
{
    public class MesMoTests
    {
        /// <summary>The MES GUI's factory and route Item001: B-1 on EQGrp1, B-2 on EQGrp2, B-3 on EQGrp3.</summary>
        private static MESFactory Factory(out Dictionary<string, MESRoute> routes)
        {
            MESFactory fac = new MESFactory();
            // Each pair is a machine ID and then its equipment group; EQGrp1 holds two machines,
            // so the expected steps show which one is picked.
            string[][] machines = { new[] { "M1", "EQGrp1" }, new[] { "M2", "EQGrp1" }, new[] { "M4", "EQGrp2" }, new[] { "M6", "EQGrp3" } };
            foreach (string[] m in machines)
            {
                // Only M1 is disabled, which is why every expected B-1 step runs on M2; all four
                // machines start IDLE.
                MESEquipment eq = new MESEquipment() { ID = m[0], Name = m[0], Status = EQStatus.IDLE, IsEnabled = m[0] != "M1" };
                eq.EQGroups.Add(m[1]);
                fac.EQs.Add(eq);
            }
            MESRoute route = new MESRoute() { ID = "Route1" };
            for (int i = 1; i <= 3; i++)
            {
                MESOperation op = new MESOperation() { ID = "B-" + i, Name = "B-" + i, IsEnabled = true };
                // Operation B-i accepts only group EQGrp i, which ties B-1, B-2 and B-3 to groups
                // 1, 2 and 3.
                op.EQGrps.Add("EQGrp" + i);
                route.OPs.Add(op);
            }
            // Routes are looked up by item number, so this key must match the "Item001" that Run
            // passes to startLot.
            routes = new Dictionary<string, MESRoute>() { { "Item001", route } };
            return fac;
        }

        /// <summary>Drives the MO as DCI_MESForm's Start does: the next step once a lot reports its plan.</summary>
        private static List<string> Run(MES_MO mo, out bool doneBeforeLast)
        {
            Dictionary<string, MESRoute> routes;
            MESFactory fac = Factory(out routes);
            List<string> steps = new List<string>();
            List<MESLot> handed = new List<MESLot>();
            mo.SendProductionMessage += lot =>
            {
                // The step is logged as "lot op machine plan", and the facts split on spaces, so
                // index 3 is the planned output.
                steps.Add(lot.ID + " " + lot.CurrentOP.ID + " " + lot.CurrentEQ.ID + " " + lot.PlannedOutput);
                handed.Add(lot);
                lot.ReceiveProductionMessage += qty =>
                {
                    lot.receiveOutput(qty);
                    // Completing a lot asks the MO for its next step, which may hand over another
                    // lot and so lengthen handed while the loop below runs.
                    if (lot.Status == 2) mo.startLot("Item001", routes, fac);
                };
            };
            mo.startLot("Item001", routes, fac);
            doneBeforeLast = false;
            // handed.Count is read on every pass because answering a lot can hand over a new one;
            // the loop ends once a completion starts nothing further.
            for (int i = 0; i < handed.Count; i++)
            {
                // This is read before each lot is answered, so it is true only if the MO claimed
                // to be done while a step was still pending.
                doneBeforeLast |= mo.IsDone;
                MESLot lot = handed[i];
                // The output arrives in two parts: one unit short of the plan must leave the lot
                // unfinished, and the final unit must finish it.
                lot.notifyProductionMessageReceived(lot.PlannedOutput - 1);
                Assert.NotEqual(2, lot.Status);
                lot.notifyProductionMessageReceived(1);
            }
            // Every hand-off must be a distinct lot object, so each operation of a lot arrives as
            // a separate MESLot instance.
            Assert.Equal(steps.Count, handed.Distinct().Count());
            return steps;
        }

        [Fact]
        public void An_MO_runs_each_lot_through_the_route_in_order_on_enabled_machines()
        {
            // 4 units over 2 lots gives two lots of 2, and each lot takes B-1 to B-3 before the
            // next lot starts.
            MES_MO mo = new MES_MO() { ID = "MO1", PlannedOutput = 4, LotDividedByPoportion = 2 };
            bool doneBeforeLast;
            List<string> steps = Run(mo, out doneBeforeLast);
            Assert.Equal(new[] {
                "MO1-01 B-1 M2 2", "MO1-01 B-2 M4 2", "MO1-01 B-3 M6 2",
                "MO1-02 B-1 M2 2", "MO1-02 B-2 M4 2", "MO1-02 B-3 M6 2" }, steps);
            // The MO must not report done while any handed step is still unanswered.
            Assert.False(doneBeforeLast);
            Assert.True(mo.IsDone);
        }

        [Fact]
        public void An_MO_splits_its_remainder_over_the_first_lots_and_makes_no_empty_lot()
        {
            bool doneBeforeLast;
            // 5 units over 2 lots puts the remainder 1 on the first lot, giving plans of 3 and
            // then 2. Only each lot's B-1 step is compared, as lot ID and plan.
            List<string> uneven = Run(new MES_MO() { ID = "MO2", PlannedOutput = 5, LotDividedByPoportion = 2 }, out doneBeforeLast);
            Assert.Equal(new[] { "MO2-01 3", "MO2-02 2" }, uneven.Where(s => s.Contains("B-1")).Select(s => s.Split(' ')[0] + " " + s.Split(' ')[3]));

            // 2 units over 5 lots yields only the IDs MO3-01 and MO3-02, so no lot with a plan of
            // zero appears.
            List<string> few = Run(new MES_MO() { ID = "MO3", PlannedOutput = 2, LotDividedByPoportion = 5 }, out doneBeforeLast);
            Assert.Equal(new[] { "MO3-01", "MO3-02" }, few.Select(s => s.Split(' ')[0]).Distinct());
        }
    }
}
