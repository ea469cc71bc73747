using System;
using System.Xml.Serialization;

namespace BE
{
    /// <summary>
    /// Links one nanny to one child by id. The salary fields and the hour-or-month choice are
    /// stored as given and never checked against each other.
    /// </summary>
    public class Contract
    {
        #region members
        private int contractNumber;
        private int childId;
        private int nannyId;
        private bool wasIntroductoryMeeting;
        private bool contractWasSingn;
        private int salaryPerHour;
        private int salaryPerMonth;
        private string contractPerHourOrMonth;
        private DateTime dateOfStart;
        private DateTime dateOfEnd;
        private string comments;
        /// <summary>
        /// Only ever set to 0 by the constructors. A caller fills it after working out the
        /// distance.
        /// </summary>
        private double distance;
        #endregion members
        #region Accessors

        /// <summary>
        /// an accessor for the contract number 
        /// </summary>
        public int ContractNumber
        {
            get { return contractNumber; }
            set { contractNumber = value; }
        }

        /// <summary>
        /// an accsessor for the Children's id
        /// </summary>
        public int ChildId
        {
            get { return childId; }
            set { childId = value; }
        }

        /// <summary>
        /// an accsessor for the nanny's id
        /// </summary>
        public int NannyId
        {
            get { return nannyId; }
            set { nannyId = value; }
        }

        /// <summary>
        /// an accsessor for "was ther an introducting meeting variable
        /// </summary>
        public bool WasIntroductoryMeeting
        {
            get { return wasIntroductoryMeeting; }
            set { wasIntroductoryMeeting = value; }
        }

        /// <summary>
        /// an accsessor for "was the contract sign by both parties" 
        /// </summary>
        public bool ContractWasSingn
        {
            get { return contractWasSingn; }
            set { contractWasSingn = value; }
        }

        /// <summary>
        /// an accsessr for salaryPerHour
        /// </summary>
        public int SalaryPerHour
        {
            get { return salaryPerHour; }
            set { salaryPerHour = value; }
        }
        /// <summary>
        /// an accessor for the salaryPerMonth
        /// </summary>
        public int SalaryPerMonth
        {
            get { return salaryPerMonth; }
            set { salaryPerMonth = value; }
        }

        /// <summary>
        /// an accsessor for the type of contract
        /// </summary>
        public string ContractPerHourOrMonth
        {
            get { return contractPerHourOrMonth; }
            set { contractPerHourOrMonth = value; }
        }

        /// <summary>
        /// an accessor for "daet of start"
        /// </summary>
        public DateTime DateOfStart
        {
            get { return dateOfStart; }
            set { dateOfStart = value; }
        }

        /// <summary>
        /// an accsessor for "date of end"
        /// </summary>
        public DateTime DateOfEnd
        {
            get { return dateOfEnd; }
            set { dateOfEnd = value; }
        }

        /// <summary>
        /// an accessor for "comments"
        /// </summary>
        public string Comments
        {
            get { return comments; }
            set { comments = value; }
        }

        /// <summary>
        /// an accsessor for distance between fomr
        /// </summary>
        public double Distance
        {
            get { return distance; }
            set { distance = value; }
        }
        #endregion Accessors
        /// <summary>
        /// returns a string with the contract information 
        /// </summary>
        /// <returns>string</returns>
        public override string ToString()
        {
            // Distance is not included in the text. Dates use the current culture's default
            // format.
            return "contract number: " + ContractNumber + "\nnanny id is: " + NannyId + "\n child id is: " + ChildId
                + "\n introducting meeting: " + WasIntroductoryMeeting.ToString() + "\na contract was sign: " + ContractWasSingn.ToString()
                + "\n payment per hour: " + SalaryPerHour
                + "\n payment per month: " + SalaryPerMonth
                + "\ncontract as: payment per " + ContractPerHourOrMonth
                + "\ndate of start: " + DateOfStart
                + "\ndate of end: " + DateOfEnd
                + "\ncomments: " + Comments;
        }
        #region C'tor
        /// <summary>
        /// 2 c'tors
        /// </summary>
        /// <param name="conNumber"> contract number </param>
        /// <param name="Nid">nanny id </param>
        /// <param name="Cid">child id</param>
        /// <param name="wasMeeting">was there an introducting meeting </param>
        /// <param name="wasSign">was the contract signed by both parties</param>
        /// <param name="hour">salary per hour</param>
        /// <param name="month">salary per month</param>
        /// <param name="hourOrMonth">contract paymnet method</param>
        /// <param name="start">date of start</param>
        /// <param name="end">end date</param>
        public Contract(int conNumber, int Nid, int Cid, bool wasMeeting, bool wasSign,
            int hour, int month, string hourOrMonth, DateTime start, DateTime end, string comments)
        {
            // The order of Nid and Cid here differs from the field order, so callers must pass the
            // nanny id before the child id.
            contractNumber = conNumber;
            nannyId = Nid;
            childId = Cid;
            wasIntroductoryMeeting = wasMeeting;
            contractWasSingn = wasSign;
            salaryPerHour = hour;
            salaryPerMonth = month;
            // ContractPerHourOrMonth is a free string. ToString prints it after "payment per", so
            // a word such as "hour" or "month" reads naturally.
            ContractPerHourOrMonth = hourOrMonth;
            DateOfStart = start;
            dateOfEnd = end;
            this.comments = comments;
            // Distance always starts at 0 and is not a constructor argument.
            distance = 0;
            

        }
        public Contract()
        {
            contractNumber = 0;
            // Placeholder ids. 1111111111 fits in int, whose maximum is 2147483647, so it compiles
            // without overflow.
            nannyId = 1111111111;
            childId = 1111111111;
            wasIntroductoryMeeting = false;
            contractWasSingn = false;
            salaryPerHour = 0;
            salaryPerMonth = 0;
            // Comments is not set here and stays null. An empty contract prints "comments: " with
            // nothing after it.
            ContractPerHourOrMonth = "";
            DateOfStart = DateTime.Today;
            // Start and end are both today, so a default contract covers a zero-length period.
            dateOfEnd = DateTime.Today;
            distance = 0;
        }
        #endregion C'tor
    }
}
