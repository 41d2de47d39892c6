/*
 * Keeps a stack of scopes, each a dictionary, with the newest last. Set writes only into the
 * newest scope, and Get searches from newest to oldest, so inner bindings hide outer ones.
 * GetFirst returns the bottom scope.
 */
using System.Collections.Generic;

namespace FourQLInterpreter.Reasoning
{

    public class Environment<TKey,TValue> 
    {
        private LinkedList<IDictionary<TKey, TValue>> stack = new LinkedList<IDictionary<TKey, TValue>>();

        /// <summary>
        /// Starts with no scope, so PushNewEnv must run before Set, PopEnv or GetFirst.
        /// </summary>
        public Environment() { }

        public Environment(IDictionary<TKey, TValue> initialData)
        {
            stack.AddLast(initialData);
        }

        public void PushNewEnv()
        {
            stack.AddLast(new Dictionary<TKey, TValue>());
        }

        public void PopEnv()
        {
            stack.RemoveLast();
        }

        public void Set(TKey key, TValue value)
        {
            stack.Last.Value[key] = value;
        }

        public TValue Get(TKey key)
        {
            var node = stack.Last;
            while (node != null && !node.Value.ContainsKey(key))
            {
                node = node.Previous;
            }
            // A key bound in no scope is printed to the console, and default(TValue) is returned.
            TValue result = default(TValue);
            if (node != null && node.Value.ContainsKey(key))
            {
                result = node.Value[key];
            }
            else
            {
                System.Console.WriteLine(key);
            }
            return result;
        }

        public IDictionary<TKey, TValue> GetFirst()
        {
            return stack.First.Value;
        }
    }
}
