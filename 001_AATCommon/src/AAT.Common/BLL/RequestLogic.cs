/*
 * Persists a request through RequestDb and returns the integer its stored procedure yields.
 */
namespace AAT.Common.BLL
{
    class RequestLogic
    {
        public static int Save(BO.Request request)
        {
            DAL.RequestDb reqDb = new DAL.RequestDb();
            return reqDb.Save(request);
        }
    }
}
