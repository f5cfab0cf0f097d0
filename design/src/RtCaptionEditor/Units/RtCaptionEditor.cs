/*
 * Sorts characters into token separators: the arithmetic operators and the space count as
 * separators. Opening brackets are also left separators and closing brackets are also right
 * separators. The class also holds the shared CaptionEditFrm reference, which starts null.
 */
using Borland.Delphi;
using Borland.Vcl;
using Borland.Vcl.Design;
using Borland.Vcl.Units;
using RtCaptionEdit.Units;
using RtColorPicker.Units;
using RtGDI.Units;
using RtParseFkt.Units;

namespace RtCaptionEditor.Units
{
  public sealed class RtCaptionEditor
  {
    public static TCaptionEditFrm CaptionEditFrm;
    static RtCaptionEditor()
    {
      Initialize();
    }

    internal static bool IsSeparator(char Ch)
    {
      int lResult;
      switch (Ch)
      {
        case '+':
        case '-':
        case '*':
        case '/':
        case '^':
        case ' ':
          lResult = 1;
          break;
        default:
          lResult = 0;
          break;
      }
      bool IsSeparator = lResult != 0;
      return IsSeparator;
    }

    internal static bool IsLeftSeparator(char Ch)
    {
      int lResult;
      // For example, '(' and '+' give true, while ')' gives false.
      if (!IsSeparator(Ch) && Ch != '(' && Ch != '[')
      {
        lResult = 0;
      }
      else
      {
        lResult = 1;
      }
      bool IsLeftSeparator = lResult != 0;
      return IsLeftSeparator;
    }

    internal static bool IsRightSeparator(char Ch)
    {
      int lResult;
      // For example, ']' and '^' give true, while '[' gives false.
      if (!IsSeparator(Ch) && Ch != ')' && Ch != ']')
      {
        lResult = 0;
      }
      else
      {
        lResult = 1;
      }
      bool IsRightSeparator = lResult != 0;
      return IsRightSeparator;
    }

    public static void Initialize()
    {
    }
  }
}
