using AutoMapper;
using gallaRel.Domain;
using gallaRel.Domain.DTOs;

namespace gallaRel.Interface.AutoMapperProfile
{
    public class cysalinPayProfile : Profile
    {
        protected override void Configure()
        {
            // Maps are registered on the static Mapper, so they apply application-wide, in both
            // directions.
            Mapper.CreateMap<cysalinPay, cysalinPayDTO>()
                ;

            Mapper.CreateMap<cysalinPayDTO, cysalinPay>()
                ;
        }
    }
}
