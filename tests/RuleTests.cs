/*
 * Checks business rules that depend on stored data. These are the distance between two
 * "latitude,longitude" addresses, a contract refused because an address can't be read, and the
 * price of per-hour and per-month nannies. They also cover the youngest child a contract accepts
 * and the text a nanny prints. Data is built with AgencyTest's helpers on empty lists.
 */
using System;
using BE;
using BL;
using Xunit;

namespace Tests
{
    public class RuleTests : AgencyTest
    {
        [Fact]
        public void CalculateDistanceGivesWholeKilometres()
        {
            // Jerusalem to Tel Aviv as a great-circle distance, rounded to whole kilometres, is
            // 54.
            Assert.Equal(54, Bl_imp.CalculateDistance(Jerusalem, TelAviv));
        }

        [Fact]
        public void ContractForAnUnreadableAddressIsNotStored()
        {
            bl.addNanny(NewNanny(1));
            // The mother's address is not in "latitude,longitude" form, so no distance can be
            // worked out; ThrowsAny also accepts a subclass of InvalidOperationException.
            bl.addMother(NewMother(1, "Herzl Street 5"));
            bl.addChild(NewChild(1, 1));
            Assert.ThrowsAny<InvalidOperationException>(() => bl.addContract(NewContract(1, 1, 1)));
            // No contract is stored and the nanny's count is still 0, so the failure came before
            // the data layer's add, which would have raised the count.
            Assert.Empty(bl.getContract());
            Assert.Equal(0, bl.GetNanny(1).NumOfKids);
        }

        [Fact]
        public void PerHourPriceIsTheMonthsHoursDiscountedPerContract()
        {
            Nanny nanny = NewNanny(1);
            nanny.PerHour = true;
            bl.addNanny(nanny);
            Mother mother = NewMother(1);
            bl.addMother(mother);
            bl.addChild(NewChild(1, 1));
            bl.addChild(NewChild(2, 1));
            // The mother needs 3.75 hours on Sunday, which at 40 an hour is 150, and 600 is four
            // times that; one stored contract lowers it by 12, to 588.
            Assert.Equal(600, bl.toPay(mother, nanny, bl.GetChild(2)), 6);

            bl.addContract(NewContract(1, 1, 1));
            Assert.Equal(588, bl.toPay(mother, nanny, bl.GetChild(2)), 6);
        }

        [Fact]
        public void PerMonthPriceIsTheMonthlySalary()
        {
            bl.addNanny(NewNanny(1));
            bl.addMother(NewMother(1));
            bl.addChild(NewChild(1, 1));
            // NewNanny is per month (PerHour false), so the price is her 3000 monthly salary.
            Assert.Equal(3000, bl.toPay(bl.GetMother(1), bl.GetNanny(1), bl.GetChild(1)));
        }

        [Fact]
        public void ContractNeedsAChildOfThreeMonthsAtLeast()
        {
            bl.addNanny(NewNanny(1, TelAviv));
            bl.addMother(NewMother(1));
            DateTime today = DateTime.Today;
            // Born tomorrow, one day short of three months, exactly three months, and about
            // nineteen months. The first two are refused with different messages and the last two
            // are accepted.
            DateTime[] births = { today.AddDays(1), today.AddMonths(-3).AddDays(1), today.AddMonths(-3), today.AddMonths(-19).AddDays(7) };
            for (int id = 1; id <= births.Length; id++)
            {
                Child child = NewChild(id, 1);
                child.B_Day = births[id - 1];
                bl.addChild(child);
            }

            Assert.Equal("PLEASE CHECK THE DATE, THE BABY'S AGE IS ILIGAL",
                Assert.Throws<Exception>(() => bl.addContract(NewContract(1, 1, 1))).Message);
            Assert.Equal("THE CHILD IS TOO YUNG", Assert.Throws<Exception>(() => bl.addContract(NewContract(2, 1, 2))).Message);
            bl.addContract(NewContract(3, 1, 3));
            Contract older = NewContract(4, 1, 4);
            bl.addContract(older);
            Assert.Equal(2, bl.getContract().Count);
            // The nanny is in Tel Aviv and the mother in Jerusalem, so the stored contract carries
            // the 54 km checked above.
            Assert.Equal(54, older.Distance);
        }

        [Fact]
        public void NannyDetailsNameHerMinistry()
        {
            // Both a default nanny and one from NewNanny (DaysOff false) name the ministry of
            // education.
            Assert.Contains("days off are known by: minstryOfEducation", new Nanny().ToString());
            Assert.Contains("days off are known by: minstryOfEducation", NewNanny(1).ToString());
        }
    }
}
