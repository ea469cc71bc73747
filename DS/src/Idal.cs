using System;
using System.Collections.Generic;
using BE;

namespace DAL
{
    /// <summary>
    /// Data-access contract used by the business layer; an add throws when the key is already
    /// stored, a delete or an update when it is not.
    /// </summary>
    public interface Idal
    {
        void addNanny(Nanny a);
        void deleteNanny(Nanny a);
        void updateNannyDtails(Nanny a);
        IEnumerable<Nanny> GetAllNannies(Func<Nanny, bool> predicat = null);

        void addMother(Mother m);
        void deleteMother(Mother m);
        void updateMotherDtails(Mother m);
        IEnumerable<Mother> GetAllMothers(Func<Mother, bool> predicat = null);

        void addChild(Child c);
        void deleteChild(Child c);
        void updateChildDtails(Child c);
        IEnumerable<Child> GetAllChildren(Func<Child, bool> predicat = null);

        void addContract(Contract co);
        void deleteContract(Contract co);
        void updateContractDtails(Contract co);
        IEnumerable<Contract> GetAllContracts(Func<Contract, bool> predicat = null);
        List<Nanny> getNannies();
        List<Mother> getMothers();
        List<Child> getChildren(List<Child> childrenByMothers);
        List<Contract> getContract();
    }
}
