/*
 * Applies business rules over a DAL object from the DAL factory: most add, delete, update and get
 * calls pass straight through, while addNanny checks age and addContract checks nanny capacity and
 * child age, then sets the contract's Distance from a Google Maps walking-directions query before
 * storing it. By-Id lookups and all matching, counting and grouping queries read the static
 * DataSource lists directly, not the DAL. Matching is layered: toPay prices a nanny for a mother,
 * findTheNannies keeps nannies fitting budget, days and hours and falls back to the looser
 * findThe_5_Nannies when none fit, and find_closet_nannies adds nearby nannies to that result.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DS;
using BE;
using GoogleMapsApi;
using GoogleMapsApi.Entities.Directions.Response;
using GoogleMapsApi.Entities.Directions.Request;

namespace BL
{
    /// <summary>
    /// Business layer over the DAL; each query method starts its instance-level result list anew,
    /// so every call returns its own results only.
    /// </summary>
    public class Bl_imp : IBL
    {
        /// <summary>
        /// Predicate over a single Contract; GetContractsByCondition and
        /// NunberOfContractsByCondition call it once per stored contract and keep or count only
        /// those for which it returns true.
        /// </summary>
        public delegate bool someDelegate(Contract c);

        /// <summary>
        /// Set once in the constructor from DAL.FactoryDAL; every pass-through add, delete, update
        /// and get-all call goes through it.
        /// </summary>
        private DAL.Idal dal;
        private List<Nanny> Grouping_nannies;
        /// <summary>
        /// This and the next four lists are refilled by their query methods and returned as they
        /// are, so a caller holds the same list object as the field until the next call replaces
        /// it.
        /// </summary>
        private List<Nanny> nannies_daysOf_asMinistryOfEconomy = new List<Nanny>();
        private List<Nanny> the_5_nannies = new List<Nanny>();
        private List<Nanny> the_closest_nannies = new List<Nanny>();
        private List<Child> children_without_nanny = new List<Child>();
        private List<Contract> AllContractsAsDemand = new List<Contract>();
        /// <summary>
        /// Last grouping queries built by Grouping_Nannies and contacs_by_distance; LINQ defers
        /// them, so they read DataSource when enumerated, not when built.
        /// </summary>
        private IEnumerable<IGrouping<int, Nanny>> nanniesByAge;
        private IEnumerable<IGrouping<double, Contract>> contractsByDistance;
        #region ctor
        public Bl_imp()
        {
            dal = DAL.FactoryDAL.GetDal();
        }
        #endregion
        #region stock
        #region distance of two adresses
        /// <summary>
        /// Sends one synchronous walking-directions request to Google Maps per call and returns the
        /// distance of the first leg of the first route, in metres as Distance.Value reports it.
        /// First() throws when the response carries no route or leg, so an address the service
        /// cannot resolve reaches the caller, such as addContract, as an exception.
        /// </summary>
        public static int CalculateDistance(string source, string dest)
        {
            var directionsRequest = new DirectionsRequest
            {
                TravelMode = GoogleMapsApi.Entities.Directions.Request.TravelMode.Walking,
                Origin = source,
                Destination = dest,
            };
            DirectionsResponse directionsResponse = GoogleMaps.Directions.Query(directionsRequest);

            Route route = directionsResponse.Routes.First();

            Leg leg = route.Legs.First();

            return leg.Distance.Value;
        }
        #endregion
        #region nannies 

        /// <summary>
        /// The filtered reads and the add, delete and update calls for each entity hand their
        /// argument to the DAL unchanged; what a null predicate returns is decided there.
        /// </summary>
        public IEnumerable<Nanny> GetAllNannies(Func<Nanny, bool> predicat = null)
        {
            return dal.GetAllNannies(predicat);
        }
        /// <summary>
        /// Accepts a nanny only once she has turned 18 by today, comparing year, then month, then
        /// day; every other case throws the same too-young exception. A birth date exactly 18 years
        /// before today is accepted, one exactly 18 years before tomorrow is refused.
        /// </summary>
        public void addNanny(Nanny n)
        {
            DateTime toDay = DateTime.Today;
            if (toDay.Year - n.B_Day.Year > 18)
                dal.addNanny(n);
            else
              if (toDay.Year - n.B_Day.Year == 18)
                if (toDay.Month > n.B_Day.Month)
                    dal.addNanny(n);
                else
                  if (toDay.Month == n.B_Day.Month)
                    if (toDay.Day >= n.B_Day.Day)
                        dal.addNanny(n);
                    else
                        throw new Exception("SORRY, YOU ARE TOO YOUNG");
                else
                    throw new Exception("SORRY, YOU ARE TOO YOUNG");
            else
                throw new Exception("SORRY, YOU ARE TOO YOUNG");
        }
        public void deleteNanny(Nanny a)
        {
            dal.deleteNanny(a);
        }
        public void updateNannyDtails(Nanny a)
        {
            dal.updateNannyDtails(a);
        }
        /// <summary>
        /// Get Nanny by Id
        /// </summary>
        /// <param name="Id">nanny id</param>
        /// <returns></returns>
        public Nanny GetNanny(int Id)
        {
            // Reads DataSource.nannies directly rather than through dal and yields null when no
            // nanny has the Id; addContract relies on that null to refuse the contract.
            return DataSource.nannies.FirstOrDefault(c => c.Id == Id);
        }
        #endregion

        #region mothers
        public IEnumerable<Mother> GetAllMothers(Func<Mother, bool> predicat = null)
        {
            return dal.GetAllMothers(predicat);
        }
        public void addMother(Mother m)
        {
            dal.addMother(m);
        }
        public void deleteMother(Mother m)
        {
            dal.deleteMother(m);
        }
        public void updateMotherDtails(Mother m)
        {
            dal.updateMotherDtails(m);
        }
        /// <summary>
        /// Get Mother by Id
        /// </summary>
        /// <param name="Id">Mother's Id</param>
        /// <returns></returns>
        public Mother GetMother(int Id)
        {
            // Same direct DataSource lookup as GetNanny; null when no mother has the Id.
            return DataSource.mothers.FirstOrDefault(m => m.Id == Id);
        }
        #endregion

        #region children
        public IEnumerable<Child> GetAllChildren(Func<Child, bool> predicat = null)
        {
            return dal.GetAllChildren(predicat);
        }
        public void addChild(Child c)
        {
            dal.addChild(c);
        }
        public void deleteChild(Child c)
        {
            dal.deleteChild(c);
        }
        public void updateChildDtails(Child c)
        {
            dal.updateChildDtails(c);
        }
        /// <summary>
        /// Get Child By Id
        /// </summary>
        /// <param name="Id"></param>
        /// <returns></returns>
        public Child GetChild(int Id)
        {
            // Same direct DataSource lookup; addContract checks the null result before using the
            // child.
            return DataSource.children.FirstOrDefault(c => c.Id == Id);
        }
        #endregion

        #region contracts
        public IEnumerable<Contract> GetAllContracts(Func<Contract, bool> predicat = null)
        {
            return dal.GetAllContracts(predicat);
        }
        public void addContract(Contract co)
        {
            // A contract names a stored nanny and child; a missing one is refused by name.
            Nanny nanny = GetNanny(co.NannyId);
            if (nanny == null)
                throw new Exception("THIS NANNY DOES NOT EXIST");
            // A nanny whose NumOfKids already equals MaxNumOfKids, say 3 of 3, is refused by the
            // exception in the else branch; NumOfKids is only read here, not changed.
            if (nanny.NumOfKids < nanny.MaxNumOfKids)
            {
                DateTime toDay = DateTime.Today;
                Child ch = GetChild(co.ChildId);
                if (ch == null)
                    throw new Exception("THIS CHILD DOES NOT EXIST");
                // The mother comes from the child's MotherId, and her address, not the nanny's
                // record of the child, is the origin of the distance query.
                Mother mother = GetMother(ch.MotherId);
                // The child must be at least three months old; the distance is computed before the
                // DAL add, so a failed directions query stops the contract from being stored.
                if (ch.B_Day.Date > toDay)
                    throw new Exception("PLEASE CHECK THE DATE, THE BABY'S AGE IS ILIGAL");
                // Example: a child born exactly three months before today passes, because
                // AddMonths(3) then equals today and the check is strictly greater.
                if (ch.B_Day.AddMonths(3) > toDay)
                    throw new Exception("THE CHILD IS TOO YUNG");

                if (mother.OptionalAddress != "")
                    co.Distance = CalculateDistance(mother.OptionalAddress, nanny.Adderss);   // מציאת המרחק בין המטפלת להורה של הילד.
                else
                    co.Distance = CalculateDistance(mother.Address, nanny.Adderss);           // מציאת המרחק בין המטפלת להורה של הילד.

                // Reached only after every check and the distance lookup succeeded, with
                // co.Distance already set.
                dal.addContract(co);
            }
            else {
                throw new Exception("THIS NANNY IS'NT AVELABALE");
            }
        }
        public void deleteContract(Contract co)
        {
            dal.deleteContract(co);
        }
        public void updateContractDtails(Contract co)
        {
            dal.updateContractDtails(co);
        }
        #endregion
        /// <summary>
        /// Whole-list getters delegate to the DAL; getChildren passes its argument through
        /// unchanged.
        /// </summary>
        public List<Nanny> getNannies()
        {
            return dal.getNannies();
        }
        public List<Mother> getMothers()
        {
            return dal.getMothers();
        }
        public List<Child> getChildren(List<Child> childrenByMothers)
        {
            return dal.getChildren(childrenByMothers);
        }
        public List<Contract> getContract()
        {
            return dal.getContract();
        }

        #endregion

        #region algorithem
        /// <summary>
        /// Prices nanny n for mother m per month. The discount count is the number of contracts in
        /// the nanny's ContractList whose ChildId matches one of the mother's children, so a mother
        /// with two children placed with this nanny gets two discount steps.
        /// </summary>
        public double toPay(Mother m, Nanny n, Child c)
        {
            double toPay = 0;
            int hoursPerDay = 0;
            int contratsCount = 0;
            foreach (Contract co in n.ContractList)
                foreach (Child ch in m.ChildrenList)
                {
                    if (co.ChildId == ch.Id)
                        contratsCount++;
                }
            // Example for hourly nannies: 225 minutes on each of five needed days is 1125 minutes
            // a week, 1125 * 4 / 60 = 75 hours, which at SalaryPerHour 40 gives 3000. Monthly
            // nannies cost SalaryPerMonth whatever the days or hours.
            if (n.PerHour)
            {
                //Coust per hour
                for (int i = 0; i < 6; i++)
                {
                    // Only days set in the mother's OptionalDays count; OptionalDays and
                    // WorkingHours must each hold at least six entries, indexes 0 to 5, or the
                    // loop throws.
                    if (m.OptionalDays[i])
                    {
                        int minA = 0; int minB = 0; int hoursA = 0;
                        minA = 60 - m.WorkingHours[i].BeginingTime.Minutes;
                        minB = 60 - m.WorkingHours[i].EndTime.Minutes;
                        hoursA = m.WorkingHours[i].EndTime.Hours - m.WorkingHours[i].BeginingTime.Hours;
                        // Adds minutes per day: hour difference times 60 plus the end minutes
                        // minus the start minutes; 08:30 to 12:15 gives 4 * 60 + (30 - 45) = 225.
                        hoursPerDay += (hoursA * 60 + (minA - minB));
                    }
                }
                // The month's hours (weekly minutes times 4, over 60) at the nanny's hourly salary.
                toPay = hoursPerDay * 4 / 60.0 * n.SalaryPerHour;
            }
            else
            {
                toPay = n.SalaryPerMonth;
            }
            // Each counted contract takes 2% off the running price, compounding: two contracts
            // turn 3000 into 3000 * 0.98 * 0.98 = 2881.2; with none the price is unchanged.
            for (int i = 0; i < contratsCount; i++)
            {
                toPay *= 0.98;
            }
            return toPay;
        }
        /// <summary>
        /// Adds to the caller's properNannies every stored nanny whose price for this mother is
        /// within MaxPayment, who works on each day the mother needs, and whose hours on those days
        /// start no later and end no earlier than the mother's. The passed list is changed in place
        /// and returned when anything was found.
        /// </summary>
        public List<Nanny> findTheNannies(Mother m, List<Nanny> properNannies, Child ch)
        {
            foreach (Nanny n in DataSource.nannies)
            {
                double toPa = toPay(m, n, ch);
                if (m.MaxPayment >= toPa)
                {
                    bool suitable = true;
                    for (int i = 0; i < 6; i++)
                    {
                        if (m.OptionalDays[i])
                        {
                            if (!n.WorkingDays[i]) {
                                suitable = false;
                            }
                            else { }
                        }
                    }
                    // The hour check runs only when every needed day is a working day; a mother
                    // needing 08:00 to 16:00 on a day rejects a nanny who works 08:30 to 16:00
                    // that day.
                    if (suitable)
                    {
                        for (int i = 0; i < 6 ; i++)
                        {
                            if (m.OptionalDays[i])
                                if (n.WorkingHours[i].BeginingTime <= m.WorkingHours[i].BeginingTime && n.WorkingHours[i].EndTime >= m.WorkingHours[i].EndTime)
                                { }
                                else
                                    suitable = false;
                        }
                        if (suitable)
                        {
                            properNannies.Add(n);
                        }
                    }
                    else
                    {
                    }
                }
                else
                {
                }
            }
            // When no nanny fits, up to five near matches are tried before giving up.
            if (properNannies.Count == 0)
                properNannies = findThe_5_Nannies(properNannies, m, ch);
            // In the fallback case the returned list is the_5_nannies, not the list the caller
            // passed; if that is empty too the search ends in an exception, so a returned list
            // always holds at least one nanny.
            if (properNannies.Count == 0)
                throw new Exception("WE CANT FIND ANY PROPER NANNY. PLEASE UPDATE YOUR DEMANDS");
            else
                return properNannies;
        }

        /// <summary>
        /// Looser match over the stored nannies in store order, keeping the first five that pass:
        /// hours are not compared, a missing working day is tolerated only at index 5, and the
        /// price may exceed MaxPayment by up to 500. After five are kept the loop still walks the
        /// rest but prices no more of them.
        /// </summary>
        public List<Nanny> findThe_5_Nannies(List<Nanny> n, Mother m, Child ch)
        {
            the_5_nannies = new List<Nanny>();
            int count = 0;
            foreach (Nanny nanny in DataSource.nannies)
            {
                if (count < 5)
                {
                    double toPa = toPay(m, nanny, ch);
                    bool flagToPay = true;
                    for (int i = 0; i < 6; i++)
                    {
                        if (m.OptionalDays[i])
                        {
                            if (!nanny.WorkingDays[i])
                            {
                                // Index 5 is the only needed day a nanny may lack here; a gap at
                                // any of indexes 0 to 4 rejects her.
                                if (i != 5)
                                    flagToPay = false;
                            }
                            else { }
                        }
                    }
                    // A near match may cost up to 500 over the mother's budget.
                    if (m.MaxPayment + 500 < toPa)
                    {
                        // Example: with MaxPayment 2000 a price of 2400 still passes, while 2600
                        // is rejected.
                        flagToPay = false;
                    }
                    if (flagToPay)
                    {
                        the_5_nannies.Add(nanny);
                        count++;
                    }
                    else
                    {
                    }
                }
            }
            return the_5_nannies;
        }

        /// <summary>
        /// Starts from the result of findTheNannies, whose exception when nothing matches passes on
        /// to the caller, then adds nearby stored nannies. Each nanny not already in the list costs
        /// one directions query, so network calls grow with the number of stored nannies.
        /// </summary>
        public List<Nanny> find_closet_nannies(Mother m, List<Nanny> properNannies, Child ch)
        {
            the_closest_nannies = findTheNannies(m, properNannies, ch);
            if (the_closest_nannies != null)
            {
                // As in addContract, the optional address takes priority over the main address.
                string address = m.OptionalAddress != "" ? m.OptionalAddress : m.Address;
                foreach (Nanny n in DataSource.nannies)
                {
                    // Nannies under 1.5 km away are added on top of the matches from
                    // findTheNannies, each once.
                    if (!the_closest_nannies.Contains(n) && CalculateDistance(address, n.Adderss) < 1.5)
                    {
                        the_closest_nannies.Add(n);
                    }
                }
                return the_closest_nannies;
            }
            else
                throw new Exception("WE CANT FIND ANY CLOSE NANNY AS YOU DEMANDED");
        }

        /// <summary>
        /// Collects, in store order and into a fresh list, the stored children whose NumOfConracts
        /// counter is zero; the counter is read as stored and no contracts are consulted.
        /// </summary>
        public List<Child> getChildrenWithoutNanny()
        {
            children_without_nanny = new List<Child>();
            foreach (Child c in DataSource.children)
            {
                // Children with no contracts.
                if (c.NumOfConracts == 0)
                {
                    children_without_nanny.Add(c);
                }
            }
            return children_without_nanny;
        }

        /// <summary>
        /// Returns, in store order and in a fresh list, the stored nannies whose DaysOff flag is
        /// set.
        /// </summary>
        public List<Nanny> nannies_daysOf_as_MinistryOfEconomy(List<Nanny> n)
        {
            nannies_daysOf_asMinistryOfEconomy = new List<Nanny>();
            foreach (Nanny nanny in DataSource.nannies)
            {
                if (nanny.DaysOff)
                {
                    nannies_daysOf_asMinistryOfEconomy.Add(nanny);
                }
            }
            return nannies_daysOf_asMinistryOfEconomy;
        }
        #endregion
        #region each contract by condition
        /// <summary>
        /// Runs the predicate once per stored contract and copies the matches into a fresh list, so
        /// contracts added to DataSource later do not appear in it. A null delegate throws as soon
        /// as there is a contract to test.
        /// </summary>
        public List<Contract> GetContractsByCondition(someDelegate a)
        {
            AllContractsAsDemand = new List<Contract>();
            IEnumerable<Contract> matchingContracts =
                from contract in DataSource.contracts
                where a(contract)
                select contract;
            foreach (Contract c in matchingContracts)
            {
                AllContractsAsDemand.Add(c);
            }
            return AllContractsAsDemand;
        }
        #endregion

        #region number of contacts by number
        /// <summary>
        /// Counts the same matches GetContractsByCondition would return without building a list;
        /// the deferred query is enumerated once, so the predicate runs once per contract.
        /// </summary>
        public int NunberOfContractsByCondition(someDelegate a)
        {
            int count = 0;
            IEnumerable<Contract> matchingContracts =
                from contract in DataSource.contracts
                where a(contract)
                select contract;
            foreach (Contract c in matchingContracts)
            {
                count++;
            }
            return count;
        }
        #endregion
        #region grouping
        // ניתן לקבץ לפי הילדים הכי מבוגרים שהמטפלת מסוגלת לשמור, או לפי המטפלות שיכולות לשמור על הילדים הכי צעירים
        public IEnumerable<IGrouping<int, Nanny>> Grouping_Nannies(bool maxOrMin, bool isSorted = false)
        {

            // true groups nannies by MaxAge, false by MinAge; nannies with MaxAge 24, 36 and 24
            // form group 24 with two nannies and group 36 with one.
            if (maxOrMin)
            {
                nanniesByAge = from n in DataSource.nannies
                               group n by n.MaxAge;
            }
            else
                  if (maxOrMin == false)
            {
                nanniesByAge = from n in DataSource.nannies
                               group n by n.MinAge;
            }
            // Unsorted, groups follow the order in which each key first appears in
            // DataSource.nannies; sorted, keys ascend. The query stays deferred, so it reflects
            // the nannies stored when it is enumerated.
            if (isSorted)
            {
                nanniesByAge = from x in nanniesByAge
                               orderby x.Key
                               select x;

            }
            return nanniesByAge;
        }
        //apuntaments groping by distance
        public IEnumerable<IGrouping<double, Contract>> contacs_by_distance(bool issort = false)
        {
            // Buckets of five: 0 to under 5 fall in bucket 0, 5 to under 10 in bucket 1.
            contractsByDistance = from co in DataSource.contracts
                                  group co by Math.Floor(co.Distance/5);
            // Example: a Distance of 12 lands in bucket 2. Sorting orders buckets by ascending
            // key; without it they follow the first contract of each bucket in store order.
            if (issort)
            {
                contractsByDistance = from x in contractsByDistance
                                      orderby x.Key
                                      select x;
            }

            return contractsByDistance;
        }
        #endregion
    }
}
