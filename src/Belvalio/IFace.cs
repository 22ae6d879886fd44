/*
 * A face that is itself a variant and also holds further variants, which can be found by variant
 * name.
 */
using System.Collections.Generic;
using UnityEngine;
using fertilizer.io;

namespace Belvalio
{
    public interface IFace : IFaceVariant
    {
        List<IFaceVariant> Variants { get; }

        IFaceVariant Find(string variant);
    }
}
