/*
 * Contract for entities with an integer Id and a Name.
 */
namespace PeltaZa.BL.DTO.Common.Wrappers;

public interface IUserFacingEntity
{
    int Id { get; set; }
    string Name { get; set; }
}
