/*
 * Builds id and name pairs in three ways: from raw values, from any IUserFacingEntity, or with the
 * name replaced by the MessagesRepository entry looked up under it. The Map methods ignore the
 * instance they are called on and always return a new object.
 */
using MELNOTIX.Libs.Common.Extensions;
using PeltaZa.BL.Repository;
using ProtoBuf;

namespace PeltaZa.BL.DTO.Common.Wrappers
{
    [ProtoContract]
    public class IdWrapper
    {
        [ProtoMember(1)]
        public int Id { get; set; }

        [ProtoMember(2)]
        public string Name { get; set; }

        public IdWrapper Map(int id, string name)
        {
            return new IdWrapper { Id = id, Name = name };
        }

        public IdWrapper Map(IUserFacingEntity item)
        {
            item.NotNull();
            return new IdWrapper { Id = item.Id, Name = item.Name };
        }

        public IdWrapper MapAndTranslate(int id, string name)
        {
            return new IdWrapper
            {
                Id = id,
                Name = MessagesRepository.Instance.Get(name),
            };
        }
    }
}
