/*
 * Task-returning counterparts of EventHandler, so raisers can await handlers; the third variant
 * also returns a TResult.
 */
using System;
using System.Threading.Tasks;

namespace ZendaNex
{
    public delegate Task EventHandlerAsync(object sender, EventArgs e);
    public delegate Task EventHandlerAsync<TEventArgs>(object sender, TEventArgs e);
    public delegate Task<TResult> EventHandlerAsync<TEventArgs, TResult>(object sender, TEventArgs e);
}
