using System;
using System.Linq;
using BE;
using BL;
using DS;
using Xunit;

// DataSource's lists are static and shared by every test.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Tests
{
    /// <summary>
    /// Each test starts from empty DataSource lists, on the business layer that FactoryBL hands out.
    /// </summary>
    public abstract class AgencyTest
    {
        protected const string Jerusalem = "31.7683,35.2137";
        protected const string TelAviv = "32.0853,34.7818";
        protected readonly Bl_imp bl = (Bl_imp)FactoryBL.GetBL();

        protected AgencyTest()
        {
            DataSource.nannies.Clear();
            DataSource.mothers.Clear();
            DataSource.children.Clear();
            DataSource.contracts.Clear();
        }

        protected static DataTimeClass[] Hours(TimeSpan begin, TimeSpan end)
        {
            return Enumerable.Range(0, 6).Select(i => new DataTimeClass { BeginingTime = begin, EndTime = end }).ToArray();
        }

        /// <summary>
        /// Six day flags (0 is Sunday), set for the given days.
        /// </summary>
        protected static bool[] Days(params int[] days)
        {
            return Enumerable.Range(0, 6).Select(days.Contains).ToArray();
        }

        /// <summary>
        /// A 30-year-old per-month nanny (3000 a month, 40 an hour) for up to 3 kids, working
        /// Sunday to Friday 07:00-16:00.
        /// </summary>
        protected static Nanny NewNanny(int id, string address = Jerusalem)
        {
            return new Nanny(id, "Dana", "Levi", DateTime.Today.AddYears(-30), 5551234, address, true, 1, 3, 36, 3,
                false, 40, 3000, false, true, Hours(new TimeSpan(7, 0, 0), new TimeSpan(16, 0, 0)),
                Days(0, 1, 2, 3, 4, 5), "", 5);
        }

        /// <summary>
        /// A mother who needs a nanny on Sunday 08:30-12:15 and pays up to 3500.
        /// </summary>
        protected static Mother NewMother(int id, string address = Jerusalem, string optionalAddress = "")
        {
            return new Mother(id, "Cohen", "Rina", 5559876, address, optionalAddress, Days(0),
                Hours(new TimeSpan(8, 30, 0), new TimeSpan(12, 15, 0)), 3500, "", 1, 0);
        }

        /// <summary>
        /// A child of twelve months.
        /// </summary>
        protected static Child NewChild(int id, int motherId)
        {
            return new Child(id, motherId, "Noa", DateTime.Today.AddMonths(-12), false, "", "", Gender.female);
        }

        protected static Contract NewContract(int number, int nannyId, int childId)
        {
            return new Contract(number, nannyId, childId, true, true, 40, 3000, "month",
                DateTime.Today, DateTime.Today.AddYears(1), "");
        }

        /// <summary>
        /// Stores nanny number at nannyAddress, child number of mother 1 (stored at Jerusalem on
        /// first use) and contract number between them, through the business layer.
        /// </summary>
        protected Contract Sign(int number, string nannyAddress)
        {
            if (bl.GetMother(1) == null)
                bl.addMother(NewMother(1));
            bl.addNanny(NewNanny(number, nannyAddress));
            bl.addChild(NewChild(number, 1));
            Contract contract = NewContract(number, number, number);
            bl.addContract(contract);
            return contract;
        }
    }
}
