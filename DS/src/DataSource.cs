/*
 * Keeps the program's data in memory as static lists of nannies, mothers, children and contracts,
 * shared process-wide and lost when it exits.
 */
using System.Collections.Generic;
using BE;
using System.Runtime.Serialization.Formatters.Binary;
using System.Data.SqlClient;

namespace DS
{
    public class DataSource
    {
       public static List<Nanny> nannies = new List<Nanny>();
       public static List<Mother> mothers = new List<Mother>();
       public static List<Child> children = new List<Child>();
       public static List<Contract> contracts = new List<Contract>();
        /// <summary>
        /// Untyped and separate from the contracts list; setting it leaves that list unchanged.
        /// </summary>
        public static object ContractsList { get; set; }
    }
}
