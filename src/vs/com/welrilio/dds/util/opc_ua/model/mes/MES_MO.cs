namespace vs.com.welrilio.dds.util.opc_ua.model.mes
{
    using System;
    using System.Collections.Generic;
    using System.Linq;

    /// <summary>
    /// A manufacturing order: its planned output split into lots, each lot run through its item's
    /// route one operation after another, the next lot after the last operation of the one before.
    /// </summary>
    public class MES_MO
    {
        public string ID { get; set; }
        public int PlannedOutput { get; set; }
        /// <summary>How many lots the planned output is split into.</summary>
        public int LotDividedByPoportion { get; set; }

        /// <summary>Hands out each step to run, as a new lot object.</summary>
        public event Action<MESLot> SendProductionMessage;

        private int m_StepsStarted = 0;
        private int m_StepCount = -1;
        private MESLot m_LastStep;

        /// <summary>
        /// Starts the next step: the next operation of the current lot, or the first operation of the
        /// next lot, on the first enabled machine whose groups meet the operation's. Nothing is handed
        /// out once every step has started.
        /// </summary>
        public void startLot(string sItemNo, Dictionary<string, MESRoute> dicsRoute, MESFactory fac)
        {
            List<MESOperation> ops = dicsRoute[sItemNo].OPs.Where(op => op.IsEnabled).ToList();
            // A lot of no pieces would never be reported, so there are no more lots than pieces.
            int lots = Math.Min(LotDividedByPoportion, PlannedOutput);
            m_StepCount = lots * ops.Count;
            if (m_StepsStarted >= m_StepCount) return;

            int lot = m_StepsStarted / ops.Count;
            MESOperation mesop = ops[m_StepsStarted % ops.Count];
            MESLot meslot = new MESLot()
            {
                ID = string.Format("{0}-{1:00}", ID, lot + 1),
                Status = 1,
                PlannedOutput = PlannedOutput / lots + (lot < PlannedOutput % lots ? 1 : 0),
                CurrentOP = mesop,
                CurrentEQ = fac.EQs.First(eq => eq.IsEnabled && eq.EQGroups.Intersect(mesop.EQGrps).Any()),
            };
            m_StepsStarted++;
            m_LastStep = meslot;
            Action<MESLot> handler = SendProductionMessage;
            if (handler != null) handler(meslot);
        }

        /// <summary>True once the last step of the last lot has finished.</summary>
        public bool IsDone
        {
            get { return m_StepsStarted == m_StepCount && m_LastStep != null && m_LastStep.Status == 2; }
        }
    }
}
