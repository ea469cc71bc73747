/*
 * Exercises Bl_imp's nanny and contract queries on small stored sets. These are the search that
 * falls back from exact to near matches, the near-match limits, and the closest nannies measured
 * from a mother's optional or main address. They also cover filters and counts by condition and
 * groupings by age limit and by distance. Addresses due north of Jerusalem give known distances,
 * and PerHourNanny gives a nanny who costs 600 for the standard mother. Several queries are called
 * twice, so a first call that changed later answers would fail the test.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using BE;
using BL;
using Xunit;

namespace Tests
{
    public class SearchTests : AgencyTest
    {
        // Due north of Jerusalem, 1, 3 and 7 km away.
        private const string OneKm = "31.7773,35.2137";
        /// <summary>
        /// At about 111 km a degree, 0.027 and 0.063 degrees north of Jerusalem round to 3 and 7
        /// km.
        /// </summary>
        private const string ThreeKm = "31.7953,35.2137";
        private const string SevenKm = "31.8313,35.2137";

        /// <summary>
        /// Stores a per-hour nanny, who costs 600 for a mother's Sunday 08:30-12:15.
        /// </summary>
        private Nanny PerHourNanny(int id, string address = Jerusalem)
        {
            Nanny nanny = NewNanny(id, address);
            nanny.PerHour = true;
            bl.addNanny(nanny);
            return nanny;
        }

        private static int[] Ids(IEnumerable<Nanny> nannies)
        {
            return nannies.Select(n => n.Id).ToArray();
        }

        [Fact]
        public void FindTheNanniesFallsBackOnNearMatchesThenGivesUp()
        {
            PerHourNanny(1);
            Mother mother = NewMother(1);
            bl.addMother(mother);
            bl.addChild(NewChild(1, 1));
            Child child = bl.GetChild(1);

            // At 600 the nanny fits the budget exactly. At 300 she is over it yet still returned
            // as a near match, and at 50 she is 550 over, so the search throws.
            mother.MaxPayment = 600;
            Assert.Equal(new[] { 1 }, Ids(bl.findTheNannies(mother, new List<Nanny>(), child)));
            mother.MaxPayment = 300;
            Assert.Equal(new[] { 1 }, Ids(bl.findTheNannies(mother, new List<Nanny>(), child)));
            mother.MaxPayment = 50;
            Exception none = Assert.Throws<Exception>(() => bl.findTheNannies(mother, new List<Nanny>(), child));
            Assert.Equal("WE CANT FIND ANY PROPER NANNY. PLEASE UPDATE YOUR DEMANDS", none.Message);
        }

        [Fact]
        public void NearMatchesCostUpTo500OverTheBudgetAndWorkTheDays()
        {
            PerHourNanny(1);
            // Nanny 2 charges 80 an hour, double, so she costs 1200, which is 1100 over; nanny 3
            // doesn't work Sunday. Nanny 1 at 600 is 500 over and is the only one returned.
            PerHourNanny(2).SalaryPerHour = 80;
            PerHourNanny(3).WorkingDays[0] = false;
            Mother mother = NewMother(1);
            mother.MaxPayment = 100;
            bl.addMother(mother);
            bl.addChild(NewChild(1, 1));
            Assert.Equal(new[] { 1 }, Ids(bl.findThe_5_Nannies(new List<Nanny>(), mother, bl.GetChild(1))));
        }

        [Fact]
        public void ClosestNanniesAreMeasuredFromTheOptionalElseTheMainAddress()
        {
            PerHourNanny(1);
            PerHourNanny(2, OneKm).WorkingDays[0] = false;
            PerHourNanny(3, TelAviv).WorkingDays[0] = false;
            bl.addMother(NewMother(1, TelAviv, Jerusalem));
            bl.addMother(NewMother(2, Jerusalem));
            bl.addChild(NewChild(1, 1));
            bl.addChild(NewChild(2, 2));

            // Nannies 2 and 3 don't work Sunday. Both mothers get nanny 1 in Jerusalem and nanny 2
            // 1 km away: mother 1 lives in Tel Aviv, but her optional address is Jerusalem.
            Assert.Equal(new[] { 1, 2 }, Ids(bl.find_closet_nannies(bl.GetMother(1), new List<Nanny>(), bl.GetChild(1))));
            Assert.Equal(new[] { 1, 2 }, Ids(bl.find_closet_nannies(bl.GetMother(2), new List<Nanny>(), bl.GetChild(2))));
        }

        [Fact]
        public void NanniesWhoseDaysOffFollowTheMinistryOfEconomy()
        {
            bl.addNanny(NewNanny(1));
            Nanny economy = NewNanny(2);
            economy.DaysOff = true;
            bl.addNanny(economy);
            // The first call's result is discarded; the second must still hold only nanny 2, whose
            // DaysOff is true.
            bl.nannies_daysOf_as_MinistryOfEconomy(new List<Nanny>());
            Assert.Equal(new[] { 2 }, Ids(bl.nannies_daysOf_as_MinistryOfEconomy(new List<Nanny>())));
        }

        [Fact]
        public void ContractsByConditionAndTheirNumber()
        {
            Sign(1, Jerusalem);
            Sign(2, TelAviv);
            Sign(3, OneKm);
            // With mother 1 in Jerusalem, the nannies in Jerusalem, Tel Aviv and 1 km north give
            // contract distances 0, 54 and 1, so contracts 1 and 3 are under 5.
            Bl_imp.someDelegate near = c => c.Distance < 5;
            bl.GetContractsByCondition(near);
            Assert.Equal(new[] { 1, 3 }, bl.GetContractsByCondition(near).Select(c => c.ContractNumber));
            Assert.Equal(2, bl.NunberOfContractsByCondition(near));
        }

        [Fact]
        public void NanniesGroupedByTheirAgeLimits()
        {
            // MaxAge/MinAge pairs are 36/6, 24/3 and 36/3. Unsorted grouping by MaxAge keeps
            // first-seen order, 36 then 24. Sorted by MaxAge gives 24 (one nanny) then 36 (two),
            // and sorted by MinAge gives 3 (two) then 6 (one).
            int[][] limits = { new[] { 36, 6 }, new[] { 24, 3 }, new[] { 36, 3 } };
            for (int id = 1; id <= limits.Length; id++)
            {
                Nanny nanny = NewNanny(id);
                nanny.MaxAge = limits[id - 1][0];
                nanny.MinAge = limits[id - 1][1];
                bl.addNanny(nanny);
            }

            Assert.Equal(new[] { 36, 24 }, bl.Grouping_Nannies(true).Select(g => g.Key));
            var byMax = bl.Grouping_Nannies(true, true);
            Assert.Equal(new[] { 24, 36 }, byMax.Select(g => g.Key));
            Assert.Equal(new[] { 1, 2 }, byMax.Select(g => g.Count()));
            var byMin = bl.Grouping_Nannies(false, true);
            Assert.Equal(new[] { 3, 6 }, byMin.Select(g => g.Key));
            Assert.Equal(new[] { 2, 1 }, byMin.Select(g => g.Count()));
        }

        [Fact]
        public void ContractsGroupedByFiveKilometres()
        {
            Sign(1, OneKm);
            Sign(2, SevenKm);
            Sign(3, ThreeKm);
            // Distances of 1, 7 and 3 km fall into 5 km bands 0, 1 and 0. Sorted, band 0 comes
            // first and holds contracts 1 and 3 in stored order.
            var groups = bl.contacs_by_distance(true);
            Assert.Equal(new[] { 0.0, 1.0 }, groups.Select(g => g.Key));
            Assert.Equal(new[] { 1, 3 }, groups.First().Select(c => c.ContractNumber));
        }
    }
}
