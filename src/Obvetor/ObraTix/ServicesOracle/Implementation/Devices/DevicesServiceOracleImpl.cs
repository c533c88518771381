/*
 * Oracle-specific devices service. It adds nothing to DevicesServiceImpl except Clone, which
 * builds a new instance of this exact type and fills it through CloneBusinessService.
 */
using System;
using Obvetor.ObraTix.Model.Entities.OU;
using Obvetor.ObraTix.Services.Implementation.Devices;

namespace Obvetor.ObraTix.ServicesOracle.Implementation.Devices
{
    public class DevicesServiceOracleImpl : DevicesServiceImpl
    {
        public override Object Clone()
        {
            DevicesServiceOracleImpl newInstance = new DevicesServiceOracleImpl();

            this.CloneBusinessService(newInstance);

            return newInstance;
        }
    }
}
