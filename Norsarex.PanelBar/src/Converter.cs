/*
 * Gives the control's expandable properties a blank text summary in a property grid: conversion to
 * string always yields an empty string, and every other target type goes to the base converter.
 */
namespace Norsarex.PanelBar
{

using System;
using System.ComponentModel;
using System.Globalization;


public
class Converter : ExpandableObjectConverter
 {
[Description("Converts the given value object to the specified type, using the specified context and culture information.")]
public override
object
ConvertTo
 (
    ITypeDescriptorContext context,
    CultureInfo culture,
    object value,
    Type destinationType
 )
{
   if (destinationType == typeof (String))
    {
      return "";
    }

   return base.ConvertTo (context, culture, value, destinationType);
}
 }

}
