/*
 * Face catalogue with recipe face types and exclusion filtering. Faces can be looked up by
 * FaceType or by IFaceView, and it also exposes a template face view and a highlight offset.
 */
using System.Collections.Generic;
using LitJson;
using fertilizer;

namespace Belvalio
{
    public interface IFaceSettings
    {
        List<IFace> Faces { get; }

        List<FaceType> RecipeFaces { get; }

        /// <summary>
        /// excluded is a params array, so calling this with no arguments is legal.
        /// </summary>
        List<FaceType> GetRecipeFacesExcluding(params FaceType[] excluded);

        IFace Find(FaceType faceType);

        IFace Find(IFaceView face);

        IFaceView Face { get; }

        float HighlightOffset { get; }
    }
}
