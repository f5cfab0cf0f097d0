/*
 * Declares RichLabelMarker, an empty subclass of TUniqueTypeModifier.
 */
namespace RtRichLabel
{
    using Borland.Delphi;

    public class RichLabelMarker : TUniqueTypeModifier { }
}
