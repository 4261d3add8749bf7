/*
 * Contract that turns a value of type T into display text.
 */
using System;

namespace fenlaNex.Mobile
{
    public interface ITranslate<T>
    {
        String Translate(T toTranslate);
    }
}
