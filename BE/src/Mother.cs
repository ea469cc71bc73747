using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace BE
{
    /// <summary>
    /// this class is for mother logical entity
    /// </summary>
    public class Mother
    {
        #region members
        /// <summary>
        /// The list has no link to numOfChildren. The two can disagree unless callers update both.
        /// </summary>
        private List<Child> childrenList;
        private int numOfChildren;
        private int id;
        private string lastName;
        private string firstName;
        private int phone;
        private string address;
        private string optionalAddress;
        /// <summary>
        /// Indexed from 0 for Sunday, as ToString shows. The constructors always allocate six
        /// entries.
        /// </summary>
        private bool[] optionalDays;
        private DataTimeClass[] workingHours;
        private int maxPayment;
        private string comments; 
        /// <summary>
        /// These extra fields are filled only by the string constructor and have no accessors.
        /// </summary>
        private string text1;
        private string text2;
        private string text3;
        private string text4;
        private string text5;
        private string text6;
        private bool[] needday;
        private DataTimeClass[] temp;
        private string text7;
        private string text8;
        private string text9;
        private string text10;
        #endregion members
        
        #region Accsessors

        public List<Child> ChildrenList
        {
            get
            {
                return childrenList;
            }

            set
            {
                childrenList = value;
            }
        }

        /// <summary>
        /// an accessor for number of children
        /// </summary>
        public int NumOfChildren
        {
            get { return numOfChildren; }
            set { numOfChildren = value; }

        }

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
        /// an acessor for first name
        /// </summary>
        public string FirstName
        {
            get { return firstName; }
            set { firstName = value; }
        }

        /// <summary>
        /// an accessor for phone number
        /// </summary>
        public int Phone
        {
            get { return phone; }
            set { phone = value; }
        }

        /// <summary>
        /// and accessor for the contract's address
        /// </summary>
        public string Address
        {
            get { return address; }
            set { address = value; }
        }

        /// <summary>
        /// an accesssor for "another address"
        /// </summary>
        public string OptionalAddress
        {
            get { return optionalAddress; }
            set { optionalAddress = value; }
        }

        /// <summary>
        /// a boolean accessor for the needed worked days for the nanny
        /// </summary>
        public bool[] OptionalDays
        {
            get { return optionalDays; }
            set { optionalDays = value; }
        }
        
        /// <summary>
        /// an accesor for the maximum payment per hour
        /// </summary>
        public int MaxPayment
        {
            get { return maxPayment; }
            set { maxPayment = value; }
        }

        /// <summary>
        /// an accessor for "comments"
        /// </summary>
        public string Comments
        {
            get { return comments; }
            set { comments = value; }
        }

        public DataTimeClass[] WorkingHours
        {
            get { return workingHours; }
            set { workingHours = value; }
        }
        #endregion

        #region C'tor
        /// <summary>
        /// returns thde mother's details in a string
        /// </summary>
        public override string ToString()
        {
            // Needs OptionalDays to hold at least six entries and WorkingHours at least six
            // non-null entries; otherwise indexing throws. Saturday is guarded by length, so
            // six-entry arrays print False for it. The hours line shows only six begin/end pairs
            // under seven headings.
            return "id is: " + id + " num of children: " + NumOfChildren + 
                "\n last name is: " + LastName + "\n first name is: " + firstName + "\n phone number is: " + Phone + 
                "\n address is: " + Address + "\n nanny's living environment: " + 
                OptionalAddress + "\n days: Sunday: " + OptionalDays[0].ToString() + "Monday: " + OptionalDays[1].ToString()
                +"Tuesday: " + OptionalDays[2].ToString() +"Wednesday: " + OptionalDays[3].ToString() + "Thursday: " + OptionalDays[4].ToString()
                +"Friday: " + OptionalDays[5].ToString() +"Saturday: " + (OptionalDays.Length > 6 && OptionalDays[6]).ToString()
                +"\n hours: Sunday   Monday   Tuesday   Wednesday   Thursday   Friday   Saturday   \n"
                +WorkingHours[0].BeginingTime +"   "+ WorkingHours[0].EndTime 
                +"   "+ WorkingHours[1].BeginingTime +"   "+ WorkingHours[1].EndTime +" "+ WorkingHours[2].BeginingTime +"   "+ WorkingHours[2].EndTime 
                +"   "+ WorkingHours[3].BeginingTime +"   "+ WorkingHours[3].EndTime +"   "+ WorkingHours[4].BeginingTime +"   "+ WorkingHours[4].EndTime 
                +"   "+ WorkingHours[5].BeginingTime +"   "+WorkingHours[5].EndTime
                +"  maximum payment: "+ MaxPayment+"\n comments: " + Comments;
        }

        /// <summary>
        /// C'tors with all the members
        /// </summary>
        /// <param name="id1">id</param>
        /// <param name="lstname">last name</param>
        /// <param name="fstname">first name</param>
        /// <param name="phone1">phone number</param>
        /// <param name="add">address</param>
        /// <param name="needadd">needed address</param>
        /// <param name="needdays">needed days</param>
        /// <param name="workingHours1">needed hours</param>
        /// <param name="maxpay">maximum payment</param>
        /// <param name="comments1">comments</param>
        /// <param name="numOfChildren1">number of children</param>
        /// <param name="experiece1">years of experience</param>
        public Mother(int id1, string lstname, string fstname, int phone1, string add,
            string needadd, bool[] needdays,
            DataTimeClass[] workingHours1, int maxpay, string comments1,int numOfChildren1,int experiece1)
        {
            // The experiece1 argument is accepted but not stored anywhere in this constructor.
            id = id1;
            firstName = fstname;
            lastName = lstname;
            phone = phone1;
            address = add;
            optionalAddress = needadd;
            // Only the first six entries of needdays are copied. The caller's array must hold at
            // least six or indexing throws. Later changes to it do not affect this mother.
            optionalDays = new bool[6];

            for (int i = 0; i < 6; i++)//copies the days needed with different variables for each day
            {
                optionalDays[i] = needdays[i];
            }
            // New DataTimeClass objects are built so this mother shares no time objects with the
            // caller's array. Its first six entries must be non-null.
            workingHours = new DataTimeClass[6];

            for (int i = 0; i < 6; i++)
            {
                //settig the current variables
                workingHours[i] = new DataTimeClass();
                workingHours[i].BeginingTime = workingHours1[i].BeginingTime;
                workingHours[i].EndTime = workingHours1[i].EndTime;
                workingHours[i].DayinWeek = workingHours1[i].DayinWeek;
            }
            maxPayment = maxpay;
            comments = comments1;
            numOfChildren = numOfChildren1;
            // Starts empty whatever numOfChildren1 says. Children are added separately.
            childrenList = new List<Child>();
            
        }

        /// <summary>
        /// an empty c'tor
        /// </summary>
        public Mother()
        {
            id = 0;
            firstName = "";
            lastName = "";
            // Placeholder phone value. It fits within int's range.
            phone = 1111111111;
            address = "";
            optionalAddress = "";
            optionalDays = new bool[6];
            workingHours = new DataTimeClass[6];
            // The day flags and time slots are initialised in one loop, so both arrays always have
            // six matching entries.
            for (int i = 0; i < 6; i++)
            {
                workingHours[i] = new DataTimeClass();
                workingHours[i].BeginingTime = new TimeSpan(0, 0, 0);
                workingHours[i].EndTime = new TimeSpan(0, 0, 0);
                optionalDays[i] = false;
                workingHours[i].DayinWeek = "";
            }
            maxPayment = 0;
            
            comments = "";
            numOfChildren = 0;
            childrenList = new List<Child>();
        } 
        #endregion

        /// <summary>
        /// just a c'tor....
        /// </summary>
        public Mother(string text1, string text2, string text3, string text4, string text5, string text6,bool[] needday, DataTimeClass[] temp, string text7, string text8, string text9, string text10)
        {
            // Stores only the text fields. Id, names, the day array, hours and the child list all
            // stay at default values, which are null for the references. ToString on such a mother
            // throws.
            this.text1 = text1;
            this.text2 = text2;
            this.text3 = text3;
            this.text4 = text4;
            this.text5 = text5;
            this.text6 = text6;
            this.needday = needday;
            this.temp = temp;
            this.text7 = text7;
            this.text8 = text8;
            this.text9 = text9;
            this.text10 = text10;
        }
    }
}
