using System;
using System.Xml.Serialization;
using System.ComponentModel;

namespace BE
{
    /// <summary>
    /// this class is for child logical entity
    /// </summary>
    [Serializable]
    public class Child
    {
        #region members
        /// <summary>
        /// Set by neither constructor; it stays 0 until a caller assigns AgeOfChild. ToString
        /// prints it as it stands.
        /// </summary>
        private int id;
        private int motherId;
        private string firstName;
        private DateTime b_Day;
        private bool specialNeeds;
        private string specialNeedsDetails;
        private string comments;
        /// <summary>
        /// Neither constructor changes this count when a contract is made. Callers keep it in step
        /// with the contracts that name this child.
        /// </summary>
        private int numOfConracts;
        private double ageOfChild;
        private string imageSource;
        private Gender childGender;

        /// <summary>
        /// Browsable(false) keeps the image path out of property grids and designer-bound views. It
        /// stays readable in code.
        /// </summary>
        [Browsable(false)]
        public string ImageSource
        {
            get { return imageSource; }
            set { imageSource = value; }
        }

        #endregion members

        /// <summary>
        /// returns the child details as a string
        /// </summary>
        public override string ToString()
        {
            // Uses the raw ageOfChild field and the default DateTime formatting, so the output
            // follows the current culture. Null strings print as empty.
            return "child id is: " + Id + "\nage of child" + ageOfChild + "\n mother id is: " + MotherId + "\n first name is: " + FirstName + "\n num of contracts he is sign to: " + NumOfConracts + "\n date of birth: " + B_Day + "\n spetial needs: " + SpecialNeeds.ToString() + "\n details: " + SpecialNeedsDetails + "\n comments: " + Comments + "\n";
        }

        #region C'tor
        /// <summary>
        /// C'tors
        /// </summary>
        /// <param name="id1">his 9 digit id</param>
        /// <param name="idMother">mother's id</param>
        /// <param name="Fname">his first name</param>
        /// <param name="b_day1">his birth day</param>
        /// <param name="specialNeeds1">does he have any special needs</param>
        /// <param name="specialNeedsDetails1">these are the special needs</param>
        /// <param name="comments1"> and a ccomment if the mother has any to say</param>
        public Child(int id1, int idMother, string Fname, DateTime b_day1,
            bool specialNeeds1, string specialNeedsDetails1, string comments1,Gender gender1)
        {
            // The full constructor leaves imageSource null and numOfConracts and ageOfChild at 0.
            // Only the empty constructor sets the image placeholder.
            id = id1;
            motherId = idMother;
            firstName = Fname;
            b_Day = b_day1;
            specialNeeds = specialNeeds1;
            specialNeedsDetails = specialNeedsDetails1;
            comments = comments1;
            // Assigned through the property so any logic added to the setter later also runs here.
            ChildGender = gender1;
        }

        /// <summary>
        /// empty c'tor
        /// </summary>
        public Child()
        {
            // Placeholder text, so the image source is never null on a default child.
            ImageSource = "Empty Image";
            id = 0;
            
            firstName = "";
            // DateTime.Today has no time of day, so a default child shows a midnight birth date.
            b_Day = DateTime.Today;
            specialNeeds = false;
            specialNeedsDetails = "";
            comments = "";
            numOfConracts = 0;
            // A default child is male because male is the first enum value.
            ChildGender = Gender.male;
        }
        #endregion C'tor

        #region accsessors 
        /// <summary>
        /// an accsessor for the id
        /// </summary>
        public int Id
        {
            get { return id; }
            set { id = value; }
        }

        /// <summary>
        /// an accessor for the motehr id
        /// </summary>
        public int MotherId
        {
            get { return motherId; }
            set { motherId = value; }
        }

        /// <summary>
        /// an accessor for first name
        /// </summary>
        public string FirstName
        {
            get { return firstName; }
            set { firstName = value; }
        }


        

        /// <summary>
        /// an accessor for birthday
        /// </summary>
        public DateTime B_Day
        {
            get { return b_Day; }
            set { b_Day = value; }
        }

        /// <summary>
        /// an accessor for "does he have speical needs" variable
        /// </summary>
        public bool SpecialNeeds
        {
            get { return specialNeeds; }
            set { specialNeeds = value; }
        }

        /// <summary>
        /// an accessor for "if he does, these are the details"
        /// </summary>
        public string SpecialNeedsDetails
        {
            get { return specialNeedsDetails; }
            set { specialNeedsDetails = value; }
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
        /// an accessor for "number of contract" 
        /// </summary>
        public int NumOfConracts
        {
            get { return numOfConracts; }
            set { numOfConracts = value; }
        }

        /// <summary>
        /// an accessor for ""age of child""
        /// </summary>

        public double AgeOfChild
        {
            get { return ageOfChild; }
            set { ageOfChild = value; }
        }

        public Gender ChildGender
        {
            get
            {
                return childGender;
            }

            set
            {
                childGender = value;
            }
        }
        #endregion accessors
    }
}
