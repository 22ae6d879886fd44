/*
 * Reusable recipe listing the faces that charge it and the charge type it feeds.
 */
using System.Collections.Generic;

namespace Belvalio
{
    public interface ISkillChargeRecipe : IReusableRecipe, IRecipe, IExecutable
    {
		List<FaceType> ChargeFaces { get; }

		SkillChargeType ChargeType { get; }
    }

}
