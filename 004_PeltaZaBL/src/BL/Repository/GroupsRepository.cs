/*
 * Stores the process-wide list of user groups, set by Initialize or replaced by Update, and looks
 * groups up by id.
 */
using System.Collections.Generic;
using System.Linq;
using MELNOTIX.Libs.Common.Extensions;
using PeltaZa.BL.DTO.Sessions;
using BRIRAREN.Libs.Sessions;

namespace PeltaZa.BL.Repository
{
	public class GroupsRepository
	{
		private IList<UxUserGroupLite> UserGroups { set; get; }
		private GroupsRepository()
		{
			UserGroups = new List<UxUserGroupLite>();
		}
		public static GroupsRepository Instance { get; } = new GroupsRepository();

		public void Initialize(IList<UxUserGroupLite> userGroups)
		{
			// A null argument leaves an empty list, so lookups still work on it.
			UserGroups = userGroups ?? new List<UxUserGroupLite>();
		}

		public IList<UxUserGroupLite> Get(EnumUserType maxUserType)
		{
			return UserGroups;
		}
		public IList<UxUserGroupLite> Get()
		{
			return UserGroups;
		}

		public void Add(UxUserGroupLite newGroup)
		{
			UserGroups.AddIfUnique(newGroup);
		}
		public void Update(IList<UxUserGroupLite> newGroups)
		{
			UserGroups = newGroups;
		}

		public UxUserGroupLite Get(int groupId)
		{
			// Returns the first group with a matching id; when there is none, a new placeholder
			// with Id -1 is returned, so callers never get null.
			var group = UserGroups.FirstOrDefault(b => b.Id == groupId);
			if (group == null)
			{
				group = new UxUserGroupLite
				{
					Id = -1,
					Name = "Group not found"
				};
			}
			return group;
		}
	}
}
