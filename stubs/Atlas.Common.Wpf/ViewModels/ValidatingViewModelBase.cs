// Stands in for the maker's shared library Atlas.Common (its WPF helpers).
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Linq.Expressions;
using Atlas.Common.Wpf.Validation.BusinessRules;

namespace Atlas.Common.Wpf.ViewModels
{
    /// <summary>
    /// A view model whose properties carry validation rules, reported to WPF bindings through
    /// IDataErrorInfo.
    /// </summary>
    public abstract class ValidatingViewModelBase<T> : ViewModelBase, IDataErrorInfo
        where T : ValidatingViewModelBase<T>
    {
        private readonly Dictionary<string, List<KeyValuePair<UriValidationRule, Func<T, string>>>> _rules =
            new Dictionary<string, List<KeyValuePair<UriValidationRule, Func<T, string>>>>();

        protected void AddValidationRule(UriValidationRule rule, Expression<Func<T, string>> property)
        {
            var propertyName = GetPropertyName(property.Body);
            List<KeyValuePair<UriValidationRule, Func<T, string>>> rules;
            if (!_rules.TryGetValue(propertyName, out rules))
            {
                rules = new List<KeyValuePair<UriValidationRule, Func<T, string>>>();
                _rules.Add(propertyName, rules);
            }

            rules.Add(new KeyValuePair<UriValidationRule, Func<T, string>>(rule, property.Compile()));
        }

        /// <summary>
        /// Assigns the value, raises PropertyChanged for the property, and raises it again for every
        /// validated property so bindings ask for their errors anew (a setter may switch a rule on or
        /// off).
        /// </summary>
        protected void Set<TValue>(TValue value, Expression<Func<TValue>> property, Action<TValue> assign)
        {
            assign(value);

            var propertyName = GetPropertyName(property.Body);
            RaisePropertyChanged(propertyName);
            foreach (var validatedProperty in _rules.Keys.Where(name => name != propertyName).ToList())
            {
                RaisePropertyChanged(validatedProperty);
            }
        }

        public string this[string columnName]
        {
            get
            {
                List<KeyValuePair<UriValidationRule, Func<T, string>>> rules;
                if (!_rules.TryGetValue(columnName, out rules))
                {
                    return string.Empty;
                }

                return rules
                    .Select(rule => rule.Key.Validate(rule.Value((T)this)))
                    .FirstOrDefault(error => !string.IsNullOrEmpty(error)) ?? string.Empty;
            }
        }

        /// <summary>
        /// Every current error, one per line; empty when the view model is valid.
        /// </summary>
        public string Error
        {
            get
            {
                return string.Join(Environment.NewLine, _rules.Keys.Select(name => this[name]).Where(error => error.Length > 0));
            }
        }

        private static string GetPropertyName(Expression body)
        {
            var unary = body as UnaryExpression;
            if (unary != null)
            {
                body = unary.Operand;
            }

            return ((MemberExpression)body).Member.Name;
        }
    }
}
