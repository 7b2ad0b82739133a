/*
 * Loads groups together with their permissions. It makes two sequential calls on one channel and
 * feeds both replies into a single AutoMapper map. Unlike the other services here, it exposes its
 * own public method instead of overriding ExecuteApiCallAsync.
 */
using PeltaZa.BL.Common;
using MELNOTIX.Libs.Common.Logging;
using PeltaZa.BL.DTO.Sessions;
using AutoMapper;
using Grpc.Net.Client;
using BRIRAREN.Libs.Protos.Users;


namespace PeltaZa.BL.Grpc.UserGroups;

public class GetUserGroupsRequestService(IMapper mapper)
{
    private static readonly Logger _logger = new(System.Reflection.MethodBase.GetCurrentMethod()?.DeclaringType);
    public async Task<IList<GroupsAndPermissionsModel>> CallApiHubAsync()
    {
        try
        {
            using var channel = GrpcChannelFactory.Create(AppConfig.Instance.ApiGrpcServer!);
            // Permissions are fetched first because their response must exist before the mapping
            // below runs.
            var getPermissionsResponse = await GrpcServices.SendGetPermissionsRequestAsync(channel);
            var getUserGroupsResponse = await GrpcServices.SendGetUserGroupsRequestAsync(channel);
            // The permissions reply is passed in the mapping context under the key
            // "PermissionsResponse", so the mapping configuration can read it while converting the
            // groups reply.
            var wrapper = mapper.Map<GroupsAndPermissionsModelWrapper>(getUserGroupsResponse, opts =>
            {
                opts.Items["PermissionsResponse"] = getPermissionsResponse;
            });
            return wrapper.GroupsAndPermissionsModels;
        }
        catch (Exception exc)
        {
            // Every failure, from either call or from mapping, is logged and then rethrown
            // unchanged.
            _logger.Error(exc.Message, exc);
            throw;
        }
    }
}
