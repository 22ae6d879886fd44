/*
 * Holds the full list of IElement entries and looks one up by ElementType.
 */
using System.Collections.Generic;
using LitJson;
using fertilizer.io;

namespace Belvalio
{
    public interface IElements
    {
        List<IElement> All { get; }

        IElement GetElement(ElementType element);
    }
}
