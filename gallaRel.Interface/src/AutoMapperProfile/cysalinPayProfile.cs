using AutoMapper;
using gallaRel.Domain;
using gallaRel.Domain.DTOs;

namespace gallaRel.Interface.AutoMapperProfile
{
    public class cysalinPayProfile : Profile
    {
        public cysalinPayProfile()
        {
            // Maps are registered on the static Mapper, so they apply application-wide, in both
            // directions.
            // Maps by member name in both directions; members without a same-named counterpart
            // stay unmapped.
            CreateMap<cysalinPay, cysalinPayDTO>()
                ;

            CreateMap<cysalinPayDTO, cysalinPay>()
                ;
        }
    }
}
