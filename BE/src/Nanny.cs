using System;
using System.Collections.Generic;
using System.Security.AccessControl;
using System.Xml.Serialization;

namespace BE
{
    /// <summary>
    /// this class is for nanny logical entity
    /// </summary>
    public class Nanny
    {
        #region members 
        private List<Contract> contractList;
        private List<Child> childList;
        /// <summary>
        /// This label appears in ToString. It is changed only by the DaysOff setter and stays empty
        /// when daysOff is assigned directly.
        /// </summary>
        private string minstryOfEducationOrMinistryOfEconomySTR = "";
        private int id;
        private string lastName;
        private string firstName;
        private DateTime b_Day;
        private int phone;
        private string adderss;
        /// <summary>
        /// IsElevator and Floor are stored side by side but never checked against each other.
        /// </summary>
        private bool isElevator;
        private int floor;
        private int yearsOfExperience;
        private int maxNumOfKids;
        private int minAge;
        private int maxAge;
        private bool perHour;
        private int salaryPerHour;
        private int salaryPerMonth;
        private DataTimeClass[] workingHours;
        private bool[] workingDays;
        /// <summary>
        /// Controls which supervising-body label ToString shows. Go through the property so the
        /// label stays in step.
        /// </summary>
        private bool daysOff;
        private string recommendations;
        /// <summary>
        /// The count of kids in care. Nothing here compares it with maxNumOfKids; callers enforce
        /// that limit.
        /// </summary>
        private int numOfKids;
        private bool isFoodGiven;
        private string text1;
        private string text2;
        private string text3;
        private string text4;
        private string text5;
        private string text6;
        private string text7;
        private string text8;
        private string text9;
        private string text10;
        private string text11;
        private string text12;
        private string text13;
        private string text14;
        private string text15;
        private DataTimeClass[] temp;
        private bool[] needday;
        private string text16;
        private string text17;
        #endregion members

        /// <summary>
        /// Null after both constructors, not an empty list. Callers must assign a list before
        /// adding contracts.
        /// </summary>
        public List<Contract> ContractList
        {
            get
            {
                return contractList;
            }

            set
            {
                contractList = value;
            }
        }

        #region Accsessors
        /// <summary>
        /// an accessor for id 
        /// </summary>
        public int Id
        {
            get { return id; }
            set { id = value; }
        }

        /// <summary>
        /// an accessor for last name
        /// </summary>
        public string LastName
        {
            get { return lastName; }
            set { lastName = value; }
        }
        /// <summary>
        /// an accsessor for first name
        /// </summary>
        public string FirstName
        {
            get { return firstName; }
            set { firstName = value; }
        }
        /// <summary>
        /// an accsessor for birth day
        /// </summary>
        public DateTime B_Day
        {
            get { return b_Day; }
            set { b_Day = value; }
        }
        /// <summary>
        /// an accsessor for phone number
        /// </summary>
        public int Phone
        {
            get { return phone; }
            set { phone = value; }
        }

        /// <summary>
        /// an accsessor for address
        /// </summary>
        public string Adderss
        {
            get { return adderss; }
            set { adderss = value; }
        }

        /// <summary>
        /// an accessor for elevator verification
        /// </summary>
        public bool IsElevator
        {
            get { return isElevator; }
            set { isElevator = value; }
        }

        /// <summary>
        /// an accessor for floor number
        /// </summary>
        public int Floor
        {
            get { return floor; }
            set { floor = value; }
        }

        /// <summary>
        /// an accessor for years of experience
        /// </summary>
        public int YearsOfExperience
        {
            get { return yearsOfExperience; }
            set { yearsOfExperience = value; }
        }

        /// <summary>
        /// an accesssor for maximum number of kids the nanny can handle
        /// </summary>
        public int MaxNumOfKids
        {
            get { return maxNumOfKids; }
            set { maxNumOfKids = value; }
        }

        /// <summary>
        /// an accesssor for minimum age
        /// </summary>
        public int MinAge
        {
            get { return minAge; }
            set { minAge = value; }
        }

        /// <summary>
        /// an accessor for maximum age
        /// </summary>
        public int MaxAge
        {
            get { return maxAge; }
            set { maxAge = value; }
        }

        /// <summary>
        /// an accessor for payment per hour verification
        /// </summary>
        public bool PerHour
        {
            get { return perHour; }
            set { perHour = value; }
        }

        /// <summary>
        /// an accessor for salary per hour
        /// </summary>
        public int SalaryPerHour
        {
            get { return salaryPerHour; }
            set { salaryPerHour = value; }
        }

        /// <summary>
        /// an accessor of salary per month
        /// </summary>
        public int SalaryPerMonth
        {
            get { return salaryPerMonth; }
            set { salaryPerMonth = value; }
        }

        /// <summary>
        /// a boolean accessor for the working days
        /// </summary>
        public bool[] WorkingDays
        {
            get { return workingDays; }
            set { workingDays = value; }
        }

        /// <summary>
        /// This is a verification for requirements for days off
        /// </summary>
        public bool DaysOff
        {
            get { return daysOff; }
            // Assigning through the setter also updates the label, with true mapped to one
            // ministry and false to the other. Writing the field directly skips this.
            set
            {
                daysOff = value;
                if(value)//if there is need for supervision
                {
                    minstryOfEducationOrMinistryOfEconomySTR = "MinistryOfEconomy";
                }
                else
                {
                    minstryOfEducationOrMinistryOfEconomySTR = "minstryOfEducation";
                }
            }
        }
        /// <summary>
        /// an accessor for recommendations
        /// </summary>
        public string Recommendations
        {
            get { return recommendations; }
            set { recommendations = value; }
        }

        /// <summary>
        /// number of kids the nanny takes care of 
        /// </summary>
        public int NumOfKids
        {
            get { return numOfKids; }
            set { numOfKids = value; }
        }

        /// <summary>
        /// is their food given
        /// </summary>
        public bool IsFoodGiven
        {
            get { return isFoodGiven; }
            set { isFoodGiven = value; }
        }

        /// <summary>
        /// Also null after construction. Check for null before enumerating or adding children.
        /// </summary>
        public List<Child> ChildList
        {
            get
            {
                return childList;
            }

            set
            {
                childList = value;
            }
        }

        /// <summary>
        /// an accessor for working hours
        /// </summary>
        public DataTimeClass[] WorkingHours
        {
            get { return workingHours; }
            set { workingHours = value; }
        } 
        #endregion Accsessors

        /// <summary>
        /// returns the string of the nanny's details
        /// </summary>
        public override string ToString()
        {
            // Needs WorkingDays and WorkingHours to have at least six entries, with no null hours,
            // or it throws. Only six day flags are printed, under seven hour headings.
            return "id is: " + id + " last name is: " + LastName +
                "\n first name is: " + FirstName + "\n date of birth is: "
                + B_Day + "\n phone number is: " + Phone + "\n address is: "
                + Adderss + "\n elevator exsists: " + IsElevator.ToString() +
                "\n floor is: " + Floor + "\n Maximum kids: " + MaxNumOfKids +
                "\n signed up: " + NumOfKids + "kids\n maximum age: " + maxAge +
                "\n minimum age: " + MinAge + "\n allows paying per hour: " + PerHour.ToString() +
                "\n salary per hour is: " + SalaryPerHour + "\n salary per month is: "
                + SalaryPerMonth + "\n payment includes breakfast and lunch:"
                + IsFoodGiven.ToString() + "\n days: Sunday: " + WorkingDays[0].ToString() + "Monday: " + WorkingDays[1].ToString()
                + "Tuesday: " + WorkingDays[2].ToString() + "Wednesday: " + WorkingDays[3].ToString() + "Thursday: " + WorkingDays[4].ToString()
                + "Friday: " + WorkingDays[5].ToString() + "\n hours: Sunday   Monday   Tuesday   Wednesday   Thursday   Friday   Saturday   \n"
                + WorkingHours[0].BeginingTime + "   " + WorkingHours[0].EndTime
                + "   " + WorkingHours[1].BeginingTime + "   " + WorkingHours[1].EndTime + " " +
                WorkingHours[2].BeginingTime + "   " + WorkingHours[2].EndTime + "   " + WorkingHours[3].BeginingTime + "   " + WorkingHours[3].EndTime
                + "   " + WorkingHours[4].BeginingTime + "   " + WorkingHours[4].EndTime + "   " + WorkingHours[5].BeginingTime + "   " + WorkingHours[5].EndTime
                + "  days off are known by: " + minstryOfEducationOrMinistryOfEconomySTR
                + "\n years of experience: " + YearsOfExperience + "\n reccomandations: " + Recommendations + "\n";
        }

        #region C'tor
        /// <summary>
        /// a c'tor with all the variables
        /// </summary>
        /// <param name="id1">id</param>
        /// <param name="firstName1">first name</param>
        /// <param name="lastName1">last name</param>
        /// <param name="b_Day1">birth date</param>
        /// <param name="phone1">phone number</param>
        /// <param name="adderss1">address</param>
        /// <param name="isElevator1">is there an evelator</param>
        /// <param name="floor1">floor number</param>
        /// <param name="maxNumOfKids1">max number of kids</param>
        /// <param name="maxAge1">max age</param>
        /// <param name="minAge1">min age</param>
        /// <param name="perHour1">how to do you calculate payment (per hour or per month)</param>
        /// <param name="salaryPerHour1">salary per hour</param>
        /// <param name="salaryPerMonth1">salary per month</param>
        /// <param name="daysOff1">how are the days off known</param>
        /// <param name="food1">is there breakfast and lunch</param>
        /// <param name="workingHours1">the hours the nanny is available</param>
        /// <param name="workingDays1">days nanny is available</param>
        /// <param name="reccomandations1">mothers reccomandation</param>
        /// <param name="yearsOfExperience1">years of expereice</param>
        public Nanny(int id1,string firstName1,
            string lastName1, DateTime b_Day1, int phone1, string adderss1
            , bool isElevator1, int floor1, int maxNumOfKids1, int maxAge1
            , int minAge1, bool perHour1, int salaryPerHour1,
            int salaryPerMonth1,bool daysOff1,bool food1,
            DataTimeClass[] workingHours1, bool[] workingDays1,string reccomandations1,int yearsOfExperience1)
        {
            id = id1;
            firstName = firstName1;
            lastName = lastName1;
            b_Day = b_Day1;
            phone = phone1;
            adderss = adderss1;
            isElevator = isElevator1;
            floor = floor1;
            maxNumOfKids = maxNumOfKids1;
            // A new nanny starts with no kids whatever the capacity is.
            numOfKids = 0;
            maxAge = maxAge1;
            minAge = minAge1;
            perHour = perHour1;
            salaryPerHour = salaryPerHour1;
            salaryPerMonth = salaryPerMonth1;
            // Set through the property, so the ministry label follows it.
            DaysOff = daysOff1;
            // Set through the property; it is a plain setter, so the effect matches assigning the
            // field directly.
            YearsOfExperience = yearsOfExperience1;
            isFoodGiven = food1;
            // Only six days are copied from workingDays1, which must hold at least six entries.
            // The nanny keeps her own copy.
            workingDays = new bool[6];
            for (int i = 0; i < 6; i++)//copy bool
            {
                workingDays[i] = workingDays1[i];
            }
            // Each slot is a new object, so later edits to the caller's hours do not reach this
            // nanny. All of the first six source entries must be non-null.
            workingHours = new DataTimeClass[6];

            for (int i = 0; i < 6; i++)//copy hours
            {
                workingHours[i] = new DataTimeClass();
                workingHours[i].BeginingTime = workingHours1[i].BeginingTime;
                workingHours[i].EndTime = workingHours1[i].EndTime;
                workingHours[i].DayinWeek = workingHours1[i].DayinWeek;
            }
            recommendations = reccomandations1;
            // The lists are left null rather than empty; see the ChildList and ContractList
            // accessors.
            contractList = null;
            childList = null;
        }

        /// <summary>
        /// empty c'tor
        /// </summary>
        public Nanny()
        {
            id = 0;
            firstName = "";
            lastName = "";
            // DateTime.Now includes the current time of day, unlike Child's default, which uses
            // Today.
            b_Day = DateTime.Now;
            phone = 1111111111;
            adderss = "";
            isElevator = false;
            floor = 0;
            maxNumOfKids = 0;
            numOfKids = 0;
            maxAge = 0;
            minAge = 0;
            perHour = false;
            salaryPerHour = 0;
            salaryPerMonth = 0;
            // Through the property again, so a default nanny is labelled minstryOfEducation.
            DaysOff = false;
            isFoodGiven = false;
            // Six entries are allocated, matching the full constructor, so ToString's indexing
            // from 0 to 5 works.
            workingDays = new bool[6];
            for (int i = 0; i < 6; i++)
            {
                workingDays[i] = false;
            }
            workingHours = new DataTimeClass[6];
            for(int i = 0; i < 6; i++)
            {
                workingHours[i] = new DataTimeClass();
                workingHours[i].BeginingTime = new TimeSpan(0, 0, 0);
                workingHours[i].EndTime = new TimeSpan(0, 0, 0);
                workingHours[i].DayinWeek = "";
            }
            YearsOfExperience = 0;
            recommendations = "";
            contractList = null;
            childList = null;
        } 
        #endregion


        /// <summary>
        /// an extra c'tor  if we need to havei extra members you can use it 
        /// </summary>
        /// <param name="text1">empty member</param>
        /// <param name="text2">empty member</param>
        /// <param name="text3">empty member</param>
        /// <param name="text4">empty member</param>
        /// <param name="text5">empty member</param>
        /// <param name="text6">empty member</param>
        /// <param name="text7">empty member</param>
        /// <param name="text8">empty member</param>
        /// <param name="text9">empty member</param>
        /// <param name="text10">empty member</param>
        /// <param name="text11">empty member</param>
        /// <param name="text12">empty member</param>
        /// <param name="text13">empty member</param>
        /// <param name="text14">empty member</param>
        /// <param name="text15">empty member</param>
        /// <param name="temp">an empty member</param>
        /// <param name="needday">an empty member</param>
        /// <param name="text16">an empty member</param>
        public Nanny(string text1, string text2, string text3, string text4, string text5, string text6, string text7, string text8, string text9, string text10, string text11, string text12, string text13, string text14, string text15, DataTimeClass[] temp, bool[] needday, string text16, string text17)
        {
            // Fills only the extra text fields. Arrays, lists and the label keep their defaults,
            // so WorkingDays and WorkingHours are null and ToString throws on such an instance.
            this.text1 = text1;
            this.text2 = text2;
            this.text3 = text3;
            this.text4 = text4;
            this.text5 = text5;
            this.text6 = text6;
            this.text7 = text7;
            this.text8 = text8;
            this.text9 = text9;
            this.text10 = text10;
            this.text11 = text11;
            this.text12 = text12;
            this.text13 = text13;
            this.text14 = text14;
            this.text15 = text15;
            this.temp = temp;
            this.needday = needday;
            this.text16 = text16;
            this.text17 = text17;
        }
    }
}
