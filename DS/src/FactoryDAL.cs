/*
 * Creates one Dal_imp on the first GetDal call and returns that same instance on every later call.
 */
namespace DAL
{
    public class FactoryDAL
    {
        static Idal dal = null;
        public static Idal GetDal()
        {
            if(dal==null)
                dal = new Dal_imp();
            return dal;
        }
    }
}
