/*
 * Fetches one institution by Sta3n through InstitutionDb, returning null when no row matches.
 */
namespace AAT.Common.BLL
{
    class InstitutionLogic
    {
        public static BO.Institution GetInstitutionById(int Sta3n)
        {
            DAL.InstitutionDb instDb = new DAL.InstitutionDb();
            return instDb.GetInstitutionById(Sta3n);
        }
    }
}
