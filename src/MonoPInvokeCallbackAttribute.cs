/*
 * Attribute taking a Type; its constructor stores nothing, so it only marks members.
 */
using System;

using UnityEngine;

public sealed class MonoPInvokeCallbackAttribute : System.Attribute
{
  public MonoPInvokeCallbackAttribute(Type type) { }
}
