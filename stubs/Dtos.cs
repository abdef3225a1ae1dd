// Stand-in for ABP's Volo.Abp.Application.Dtos: the two DTO bases this module uses.
namespace Volo.Abp.Application.Dtos;

public class EntityDto<TKey>
{
    public TKey Id { get; set; }
}

public class ListResultDto<T>
{
    public IReadOnlyList<T> Items { get; set; }
}
