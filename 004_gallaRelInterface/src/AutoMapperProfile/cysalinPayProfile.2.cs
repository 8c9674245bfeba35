using AutoMapper;
using gallaRel.Domain;
using gallaRel.Domain.DTOs;

namespace gallaRel.Interface.AutoMapperProfile
{
    public class cysalinPayProfile : Profile
    {
        protected override void Configure()
        {
            // Maps by member name in both directions; members without a same-named counterpart
            // stay unmapped.
            Mapper.CreateMap<cysalinPay, cysalinPayDTO>();
            Mapper.CreateMap<cysalinPayDTO, cysalinPay>();
        }
    }
}
