/*
 * Packs a search type, one sort order, a filter list and paging into a UxSearchRequest.
 */
using PeltaZa.BL.DTO.Search;
using BRIRAREN.Libs.Protos.Common.Protos;

namespace PeltaZa.Controls.SearchGridControl.View;

static class SearchRequestFactory
{
  public static UxSearchRequest CreateUxSearchRequest(
    EnumSearchType enumSearchType,
    UxFieldSortOrder uxFieldSortOrder,
    List<UxFilter> uxFieldFilters,
    UxPageRequest uxPageRequest,
    bool isLiteSearch = false)
  {
    return new UxSearchRequest
    {
      IsLiteSearch = isLiteSearch,
      Type = enumSearchType,
      SearchCriteria = new UxSearchCriteria
      {
        Filter = new()
        {
          Filters = uxFieldFilters,
        },
        FieldSortOrder = [uxFieldSortOrder],
        Page = uxPageRequest,
      },
    };
  }
}
