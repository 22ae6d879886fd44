/*
 * List of active elements with a check for one element and an overall Enabled flag.
 */
using LitJson;
using System.Collections.Generic;
using fertilizer;

namespace Belvalio
{
    public interface IFortunesFavor
    {
        List<ElementType> Active { get; }

        bool IsActive(ElementType element);

        bool Enabled { get; }
    }
}
