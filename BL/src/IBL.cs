/*
 * Declares the business-layer operations that Bl_imp implements and FactoryBL.GetBL returns. The
 * matching, counting and grouping queries of Bl_imp are not declared here, so code holding only an
 * IBL cannot call them.
 */
using System;
using System.Collections.Generic;
using BE;

namespace BL
{
    public interface IBL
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
        /// <summary>
        /// Monthly price of nanny n for mother m, lowered 2% for each of the nanny's contracts that
        /// covers one of the mother's children.
        /// </summary>
        double toPay(Mother m, Nanny n, Child c);
        /// <summary>
        /// In Bl_imp these lookups return null when no record has the Id.
        /// </summary>
        Nanny GetNanny(int id);
        Child GetChild(int id);
        Mother GetMother(int id);
    }
}
