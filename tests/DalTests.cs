/*
 * Drives each entity's add, update, delete and listing through the business layer and checks what
 * the data layer does. That covers the key checks and their messages, the links kept in a mother's
 * ChildrenList and a nanny's ContractList and counters, and the order getChildren gives. Each test
 * starts from the empty lists AgencyTest sets up, and Sign stores mother 1, a nanny, a child and a
 * contract in one call. Two tests also check business rules that refuse an add: a nanny's minimum
 * age and a nanny who is full.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using BE;
using Xunit;

namespace Tests
{
    public class DalTests : AgencyTest
    {
        [Fact]
        public void NannyAddUpdateDeleteAndList()
        {
            Nanny first = NewNanny(1);
            bl.addNanny(first);
            bl.addNanny(NewNanny(2, TelAviv));
            Assert.NotNull(first.ContractList);
            Assert.Equal(new[] { 2 }, bl.GetAllNannies(n => n.Adderss == TelAviv).Select(n => n.Id));

            // A fresh nanny with the same Id replaces the stored one; the update gives her the
            // stored nanny's ContractList, so it isn't null afterwards.
            Nanny changed = NewNanny(1);
            changed.FirstName = "Yael";
            bl.updateNannyDtails(changed);
            Assert.Same(changed, bl.GetNanny(1));
            Assert.NotNull(changed.ContractList);

            // Delete matches by Id, so passing first still removes the nanny now stored as
            // changed.
            bl.deleteNanny(first);
            Assert.Equal(new[] { 2 }, bl.getNannies().Select(n => n.Id));
        }

        [Fact]
        public void MotherAddUpdateDeleteAndList()
        {
            bl.addMother(NewMother(1));
            bl.addMother(NewMother(2, TelAviv));
            Assert.Equal(new[] { 2 }, bl.GetAllMothers(m => m.Address == TelAviv).Select(m => m.Id));

            Mother changed = NewMother(1, TelAviv);
            bl.updateMotherDtails(changed);
            Assert.Same(changed, bl.GetMother(1));

            // Only the Id is compared, so the stored mother 2's TelAviv address doesn't have to
            // match.
            bl.deleteMother(NewMother(2));
            Assert.Equal(new[] { 1 }, bl.getMothers().Select(m => m.Id));
        }

        [Fact]
        public void ChildAddUpdateDeleteAndList()
        {
            Mother mother = NewMother(2);
            bl.addMother(mother);
            bl.addChild(NewChild(10, 2));
            // Mother 1 isn't stored, yet child 11 is kept; it just has no mother's list to join.
            bl.addChild(NewChild(11, 1));
            Assert.Equal(new[] { 10 }, mother.ChildrenList.Select(c => c.Id));
            Assert.Equal(new[] { 11 }, bl.GetAllChildren(c => c.MotherId == 1).Select(c => c.Id));
            // getChildren appends to the given list: the placeholder Child with Id 0 stays first,
            // then 11 (mother 1) before 10 (mother 2).
            Assert.Equal(new[] { 0, 11, 10 }, bl.getChildren(new List<Child> { new Child() }).Select(c => c.Id));

            Child changed = NewChild(10, 2);
            bl.updateChildDtails(changed);
            Assert.Same(changed, bl.GetChild(10));

            // changed is not the object in mother.ChildrenList, but delete matches by Id, so the
            // list still empties.
            bl.deleteChild(changed);
            Assert.Empty(mother.ChildrenList);
            Assert.Equal(new[] { 11 }, bl.GetAllChildren().Select(c => c.Id));
        }

        [Fact]
        public void ContractAddUpdateDeleteAndList()
        {
            Contract contract = Sign(1, Jerusalem);
            Nanny nanny = bl.GetNanny(1);
            // Sign's own contract object is in the nanny's list, and each counter went from 0 to
            // 1.
            Assert.Equal(new[] { contract }, nanny.ContractList);
            Assert.Equal(1, nanny.NumOfKids);
            Assert.Equal(1, bl.GetChild(1).NumOfConracts);

            Contract changed = NewContract(1, 1, 1);
            // The update swaps the object both in DataSource.contracts and in the nanny's
            // ContractList, so both now hold changed.
            bl.updateContractDtails(changed);
            Assert.Equal(new[] { changed }, bl.GetAllContracts(c => c.NannyId == 1));
            Assert.Equal(new[] { changed }, nanny.ContractList);

            bl.deleteContract(changed);
            Assert.Empty(bl.getContract());
            Assert.Empty(nanny.ContractList);
            Assert.Equal(0, nanny.NumOfKids);
            Assert.Equal(0, bl.GetChild(1).NumOfConracts);
        }

        [Fact]
        public void StoredKeysAndAgesAreRefused()
        {
            Sign(1, Jerusalem);
            // Sign already stored key 1 for every entity, so each add with key 1 is refused; only
            // the nanny message is checked word for word.
            Assert.Equal("THIS NANNY ALREADY EXISTS", Assert.Throws<Exception>(() => bl.addNanny(NewNanny(1))).Message);
            Assert.Throws<Exception>(() => bl.addMother(NewMother(1)));
            Assert.Throws<Exception>(() => bl.addChild(NewChild(1, 1)));
            Assert.Throws<Exception>(() => bl.addContract(NewContract(1, 1, 1)));

            // Key 9 is stored nowhere, so each delete and update throws.
            Assert.Equal("THIS NANNY DOES NOT EXIST", Assert.Throws<Exception>(() => bl.deleteNanny(NewNanny(9))).Message);
            Assert.Throws<Exception>(() => bl.updateNannyDtails(NewNanny(9)));
            Assert.Throws<Exception>(() => bl.deleteMother(NewMother(9)));
            Assert.Throws<Exception>(() => bl.updateMotherDtails(NewMother(9)));
            Assert.Throws<Exception>(() => bl.deleteChild(NewChild(9, 1)));
            Assert.Throws<Exception>(() => bl.updateChildDtails(NewChild(9, 1)));
            Assert.Throws<Exception>(() => bl.deleteContract(NewContract(9, 1, 1)));
            Assert.Throws<Exception>(() => bl.updateContractDtails(NewContract(9, 1, 1)));

            Nanny young = NewNanny(2);
            // One day short of eighteen years is refused and exactly eighteen years is accepted,
            // so the birthday itself passes.
            young.B_Day = DateTime.Today.AddYears(-18).AddDays(1);
            Assert.Equal("SORRY, YOU ARE TOO YOUNG", Assert.Throws<Exception>(() => bl.addNanny(young)).Message);
            young.B_Day = DateTime.Today.AddYears(-18);
            bl.addNanny(young);
            Assert.Equal(2, bl.getNannies().Count);
        }

        [Fact]
        public void FullNannyIsRefusedAndChildrenWithoutNannyFollowTheContracts()
        {
            Contract contract = Sign(1, Jerusalem);
            // The stored nanny object is changed directly, which lowers her limit to the one kid
            // she already has.
            bl.GetNanny(1).MaxNumOfKids = 1;
            bl.addChild(NewChild(2, 1));
            Assert.Equal(new[] { 2 }, bl.getChildrenWithoutNanny().Select(c => c.Id));
            // The repeated call must give the same answer as the first.
            Assert.Equal(new[] { 2 }, bl.getChildrenWithoutNanny().Select(c => c.Id));

            // With NumOfKids 1 and MaxNumOfKids 1 the nanny is full, so the contract for child 2
            // is refused and only contract 1 stays stored.
            Exception refusal = Assert.Throws<Exception>(() => bl.addContract(NewContract(2, 1, 2)));
            Assert.Equal("THIS NANNY IS'NT AVELABALE", refusal.Message);
            Assert.Single(bl.getContract());

            bl.deleteContract(contract);
            // Once its contract is gone, child 1 joins child 2 among the children without a nanny,
            // in stored order.
            Assert.Equal(new[] { 1, 2 }, bl.getChildrenWithoutNanny().Select(c => c.Id));
        }
    }
}
