// Stands in for the maker's shared library Atlas.Common.
using System;

namespace Atlas.Common
{
    /// <summary>
    /// An optional value: either Just a value or Nothing. default(Maybe&lt;T&gt;) is Nothing.
    /// </summary>
    public struct Maybe<T>
    {
        private readonly bool _hasValue;
        private readonly T _value;

        private Maybe(T value)
        {
            _hasValue = true;
            _value = value;
        }

        public static Maybe<T> Nothing => default(Maybe<T>);

        public static Maybe<T> Just(T value)
        {
            return new Maybe<T>(value);
        }

        public bool HasValue()
        {
            return _hasValue;
        }

        public TResult Fold<TResult>(Func<T, TResult> ifSome, Func<TResult> ifNone)
        {
            return _hasValue ? ifSome(_value) : ifNone();
        }

        public void Fold(Action<T> ifSome, Action ifNone)
        {
            if (_hasValue)
            {
                ifSome(_value);
            }
            else
            {
                ifNone();
            }
        }

        public void OnJust(Action<T> action)
        {
            if (_hasValue)
            {
                action(_value);
            }
        }
    }

    public static class MaybeExtensions
    {
        public static Maybe<T> ToMaybe<T>(this T value)
        {
            return Maybe<T>.Just(value);
        }
    }
}
