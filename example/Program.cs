/*
 * Runs the business layer end to end on fixed data: two nannies, one mother, her two children and
 * a contract for the older child. It then prints the contract's distance, the price of the younger
 * child with the first nanny, the nannies the search offers for that child and the children left
 * without a nanny. Last, it tries to add a nanny born seventeen years ago and prints the refusal
 * message. Calls go through FactoryBL's IBL, and the same object is cast to Bl_imp for
 * findTheNannies and getChildrenWithoutNanny.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using BE;
using BL;

namespace Example
{
    /// <summary>
    /// The library's example: two nannies, a mother with two children and a contract, through the
    /// business layer. Addresses are "latitude,longitude", the form stubs/GoogleMapsApi reads.
    /// </summary>
    class Program
    {
        /// <summary>
        /// Builds six identical daily slots, one for each day index 0 to 5, each running from begin
        /// o'clock to end o'clock; Hours(7, 16) gives 07:00-16:00 every day.
        /// </summary>
        static DataTimeClass[] Hours(int begin, int end)
        {
            return Enumerable.Range(0, 6).Select(i => new DataTimeClass { BeginingTime = new TimeSpan(begin, 0, 0), EndTime = new TimeSpan(end, 0, 0) }).ToArray();
        }

        static void Main()
        {
            IBL bl = FactoryBL.GetBL();
            Bl_imp queries = (Bl_imp)bl;
            // Sunday to Thursday are set and the sixth day is off.
            bool[] weekdays = { true, true, true, true, true, false };
            bl.addNanny(new Nanny(1, "Dana", "Levi", new DateTime(1990, 3, 1), 5551234, "31.7773,35.2137", true, 2,
                3, 36, 3, true, 40, 0, false, true, Hours(7, 16), weekdays, "", 6));
            bl.addNanny(new Nanny(2, "Yael", "Mor", new DateTime(1985, 6, 9), 5554321, "32.0853,34.7818", false, 0,
                5, 48, 6, false, 0, 2800, true, true, Hours(8, 17), weekdays, "", 12));
            bl.addMother(new Mother(1, "Cohen", "Rina", 5559876, "31.7683,35.2137", "",
                new[] { true, false, true, false, false, false }, Hours(8, 13), 1600, "", 2, 0));
            bl.addChild(new Child(1, 1, "Noa", DateTime.Today.AddYears(-2), false, "", "", Gender.female));
            bl.addChild(new Child(2, 1, "Ari", DateTime.Today.AddMonths(-8), false, "", "", Gender.male));
            // Contract 1 pairs nanny 1 (Dana) with child 1 (Noa, two years old); its Distance is
            // read after addContract.
            Contract contract = new Contract(1, 1, 1, true, true, 40, 0, "hour", DateTime.Today, DateTime.Today.AddYears(1), "");
            bl.addContract(contract);
            Console.WriteLine("contract 1: Noa with Dana, " + contract.Distance + " km from home");

            Mother mother = bl.GetMother(1);
            Child ari = bl.GetChild(2);
            Console.WriteLine("toPay for Ari with Dana: " + bl.toPay(mother, bl.GetNanny(1), ari));
            foreach (Nanny n in queries.findTheNannies(mother, new List<Nanny>(), ari))
                Console.WriteLine("findTheNannies for Ari: " + n.FirstName + " " + n.LastName);
            foreach (Child c in queries.getChildrenWithoutNanny())
                Console.WriteLine("getChildrenWithoutNanny: " + c.FirstName);
            try
            {
                // Only Id and B_Day are set, and the birth date is seventeen years before today.
                // The business layer's age check throws, the catch prints the message, and Main
                // ends normally.
                bl.addNanny(new Nanny { Id = 3, B_Day = DateTime.Today.AddYears(-17) });
            }
            catch (Exception e)
            {
                Console.WriteLine("a nanny of 17 is refused: " + e.Message);
            }
        }
    }
}
