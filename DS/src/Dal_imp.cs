/*
 * Keeps nannies, mothers, children and contracts in DataSource's static lists, so every Dal_imp
 * sees the same data. Four generic helpers look items up by an integer key, and each entity's add,
 * delete, update and query differ only in the list and key they pass. Adding or deleting a child
 * or a contract also updates the linked records found by id: the mother's ChildrenList, the
 * nanny's ContractList and NumOfKids, and the child's NumOfConracts. The helpers throw before they
 * change their list: an add throws on a stored key, and a delete or an update throws on a key that
 * isn't stored.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DS;
using BE;

namespace DAL
{
    /// <summary>
    /// Keeps every entity in DataSource's static lists, keyed by Id (ContractNumber for contracts),
    /// and keeps the nannies', mothers' and children's counts and lists in step with them.
    /// </summary>
    public class Dal_imp : Idal
    {
        #region stock
        /// <summary>
        /// Checks the new key against every stored item in one pass. With key n =&gt; n.Id, a
        /// second nanny with Id 1 throws "THIS NANNY ALREADY EXISTS" and the list stays as it was.
        /// </summary>
        private static void add<T>(List<T> list, T item, Func<T, int> key, string name)
        {
            if (list.Any(x => key(x) == key(item)))
                throw new Exception("THIS " + name + " ALREADY EXISTS");
            list.Add(item);
        }
        /// <summary>
        /// Index of the stored item with the same key; throws when there is none.
        /// </summary>
        private static int indexOf<T>(List<T> list, T item, Func<T, int> key, string name)
        {
            // FindIndex gives the first match or -1. While items go in only through add, keys are
            // unique, so the first match is the only one.
            int index = list.FindIndex(x => key(x) == key(item));
            if (index == -1)
                throw new Exception("THIS " + name + " DOES NOT EXIST");
            return index;
        }
        /// <summary>
        /// Removes the stored item with the same key and returns it; throws when there is none.
        /// </summary>
        private static T remove<T>(List<T> list, T item, Func<T, int> key, string name)
        {
            // Returns the stored object, not the argument, so callers read links such as MotherId
            // or NannyId from what was kept. The argument need only carry the key.
            int index = indexOf(list, item, key, name);
            T stored = list[index];
            list.RemoveAt(index);
            return stored;
        }
        /// <summary>
        /// Both branches build a new list, so adding to or removing from the result leaves
        /// DataSource as it was; the items are the stored objects themselves. A null predicate
        /// gives every item.
        /// </summary>
        private static IEnumerable<T> getAll<T>(List<T> list, Func<T, bool> predicat)
        {
            if (predicat == null)
                return list.ToList();
            return list.Where(predicat).ToList();
        }
        #endregion

        #region nannies
        public void addNanny(Nanny a)
        {
            // ContractList is filled in only after the key check passes. The empty list lets
            // addContract and deleteContract call Add and RemoveAll on it.
            add(DataSource.nannies, a, n => n.Id, "NANNY");
            if (a.ContractList == null)
                a.ContractList = new List<Contract>();
        }
        public void deleteNanny(Nanny a)
        {
            remove(DataSource.nannies, a, n => n.Id, "NANNY");
        }
        public void updateNannyDtails(Nanny a)
        {
            // The new object takes the old one's place in the list, which keeps its order; a
            // caller still holding the old object no longer reaches the stored nanny.
            int index = indexOf(DataSource.nannies, a, n => n.Id, "NANNY");
            // The stored nanny's contracts stay with her when the new details carry no list.
            if (a.ContractList == null)
                a.ContractList = DataSource.nannies[index].ContractList;
            DataSource.nannies[index] = a;
        }
        public IEnumerable<Nanny> GetAllNannies(Func<Nanny, bool> predicat = null)
        {
            return getAll(DataSource.nannies, predicat);
        }
        #endregion

        #region mothers
        public void addMother(Mother m)
        {
            add(DataSource.mothers, m, x => x.Id, "MOTHER");
        }
        public void deleteMother(Mother m)
        {
            remove(DataSource.mothers, m, x => x.Id, "MOTHER");
        }
        public void updateMotherDtails(Mother m)
        {
            // Replaces the mother whole: her ChildrenList is whatever the new object carries, and
            // stored children are not re-added to it.
            DataSource.mothers[indexOf(DataSource.mothers, m, x => x.Id, "MOTHER")] = m;
        }
        public IEnumerable<Mother> GetAllMothers(Func<Mother, bool> predicat = null)
        {
            return getAll(DataSource.mothers, predicat);
        }
        #endregion

        #region children
        public void addChild(Child c)
        {
            // The child is stored first; if no stored mother has its MotherId, no list is linked
            // and no error is raised.
            add(DataSource.children, c, x => x.Id, "CHILD");
            Mother mother = DataSource.mothers.FirstOrDefault(m => m.Id == c.MotherId);
            if (mother != null)
                mother.ChildrenList.Add(c);
        }
        public void deleteChild(Child c)
        {
            // Links are read from the stored child. RemoveAll by Id drops the child from the
            // mother's list even when that list holds a different object with the same Id, such as
            // the one updateChildDtails replaced.
            Child stored = remove(DataSource.children, c, x => x.Id, "CHILD");
            Mother mother = DataSource.mothers.FirstOrDefault(m => m.Id == stored.MotherId);
            if (mother != null)
                mother.ChildrenList.RemoveAll(x => x.Id == stored.Id);
        }
        public void updateChildDtails(Child c)
        {
            // Only DataSource.children gets the new object; the mother's ChildrenList keeps the
            // previous one, which deleteChild still removes because it matches by Id.
            DataSource.children[indexOf(DataSource.children, c, x => x.Id, "CHILD")] = c;
        }
        public IEnumerable<Child> GetAllChildren(Func<Child, bool> predicat = null)
        {
            return getAll(DataSource.children, predicat);
        }
        #endregion

        #region contracts
        public void addContract(Contract co)
        {
            // Once the contract is stored, the nanny named by NannyId gains it in ContractList and
            // gains one in NumOfKids, and the child named by ChildId gains one in NumOfConracts. A
            // nanny or child that isn't stored is skipped, not refused.
            add(DataSource.contracts, co, x => x.ContractNumber, "CONTRACT");
            Nanny nanny = DataSource.nannies.FirstOrDefault(n => n.Id == co.NannyId);
            if (nanny != null)
            {
                nanny.ContractList.Add(co);
                nanny.NumOfKids++;
            }
            Child child = DataSource.children.FirstOrDefault(c => c.Id == co.ChildId);
            if (child != null)
                child.NumOfConracts++;
        }
        public void deleteContract(Contract co)
        {
            // Undoes addContract's links using the stored contract's NannyId and ChildId, so a
            // call that carries only the right ContractNumber still decrements the right nanny and
            // child.
            Contract stored = remove(DataSource.contracts, co, x => x.ContractNumber, "CONTRACT");
            Nanny nanny = DataSource.nannies.FirstOrDefault(n => n.Id == stored.NannyId);
            if (nanny != null)
            {
                nanny.ContractList.RemoveAll(x => x.ContractNumber == stored.ContractNumber);
                nanny.NumOfKids--;
            }
            Child child = DataSource.children.FirstOrDefault(c => c.Id == stored.ChildId);
            if (child != null)
                child.NumOfConracts--;
        }
        public void updateContractDtails(Contract co)
        {
            int index = indexOf(DataSource.contracts, co, x => x.ContractNumber, "CONTRACT");
            // The nanny is read from the stored contract before the next line overwrites it;
            // swapping the two lines would read the new contract's NannyId.
            Nanny nanny = DataSource.nannies.FirstOrDefault(n => n.Id == DataSource.contracts[index].NannyId);
            DataSource.contracts[index] = co;
            if (nanny != null)
            {
                // RemoveAll then Add swaps the old object for the new one, which moves it to the
                // end of ContractList; NumOfKids and NumOfConracts are left as they are.
                nanny.ContractList.RemoveAll(x => x.ContractNumber == co.ContractNumber);
                nanny.ContractList.Add(co);
            }
        }
        public IEnumerable<Contract> GetAllContracts(Func<Contract, bool> predicat = null)
        {
            return getAll(DataSource.contracts, predicat);
        }
        #endregion

        /// <summary>
        /// ToList gives a new list of the stored objects, so adding to or removing from it leaves
        /// DataSource as it was.
        /// </summary>
        public List<Nanny> getNannies()
        {
            return DataSource.nannies.ToList();
        }
        public List<Mother> getMothers()
        {
            return DataSource.mothers.ToList();
        }
        /// <summary>
        /// Adds the stored children, ordered by their mother's id, to the given list and returns it.
        /// </summary>
        public List<Child> getChildren(List<Child> childrenByMothers)
        {
            // The argument is changed in place and also returned, with its own items first. For
            // example, a list holding a Child with Id 0, plus stored children 10 (mother 2) and 11
            // (mother 1), comes back as 0, 11, 10. OrderBy is stable, so one mother's children
            // keep their stored order.
            childrenByMothers.AddRange(DataSource.children.OrderBy(c => c.MotherId));
            return childrenByMothers;
        }
        public List<Contract> getContract()
        {
            return DataSource.contracts.ToList();
        }
    }
}
