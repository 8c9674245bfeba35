/*
 * Declares a service contract for deleting records selected by five integer key values.
 */
using gallaRel.Domain;

namespace gallaRel.Interface.Service
{
    public interface ItsbPayService
    {
        int DeleteDataByKeys(int ptsbPayYear, int ptsbApplyNo,
            int ptsbYear, int ptsbDecideNo, int ptsbPayNo);

    }
}
