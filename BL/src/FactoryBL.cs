/*
 * Hands out one shared Bl_imp, created lazily on the first GetBL call.
 */
using System.Security.Cryptography;
using DAL;
using DS;
using BE;

namespace BL
{
    public class FactoryBL
    {
        static IBL bl = null;
        public static IBL GetBL()
        {
            if(bl==null)
                bl = new Bl_imp();
            return bl;
        }
    }
}
