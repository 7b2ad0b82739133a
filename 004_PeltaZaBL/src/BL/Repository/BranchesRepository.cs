/*
 * Holds one process-wide list of branches, filled by Initialize, and resolves branch ids to
 * entries, returning placeholder objects instead of null.
 */
using PeltaZa.BL.DTO.Branches;
using System.Linq;
using System.Collections.Generic;

namespace PeltaZa.BL.Repository
{
	public sealed class BranchesRepository
	{
		private IList<UxBranchLite> Branches { set; get; }
		private BranchesRepository()
		{
			Branches = new List<UxBranchLite>();
		}
		public static BranchesRepository Instance { get; } = new BranchesRepository();

		public void Initialize(IList<UxBranchLite> branches)
		{
			Branches = branches ?? new List<UxBranchLite>();
			Branches.Add(new UxBranchLite()
			{
				Id = 0,
				Name = "Default",
				BranchCode = "JTM"
			});
		}

		public UxBranchLite Get(int branchId)
		{
			// Id 0 is answered before the list lookup, so it always yields a new System branch,
			// never the Default entry that Initialize appends.
			if (branchId == 0)
			{
				return new UxBranchLite
				{
					Id = 0,
					Name = "System",
					BranchCode = "MELNOTIX",
				};
			}
			var branch = Branches.FirstOrDefault(b => b.Id == branchId);
			if (branch == null)
			{
				// An unknown id gives a new placeholder with Id -1 on each call.
				branch = new UxBranchLite
				{
					Id = -1,
					Name = "Branch not found",
					BranchCode = "UN",
				};
			}
			return branch;
		}
	}
}
