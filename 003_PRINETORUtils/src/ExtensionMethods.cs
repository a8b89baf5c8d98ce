using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace PRINETOR.Utils
{
    public static class ExtensionMethods
    {
        /// <summary>
        /// Convert a <see cref="System.Windows.Forms.Keys"/> value to the <see cref="char"/> value
        /// to the standard ascii code list.
        /// </summary>
        /// <param name="KeyCode">
        /// <see cref="System.Windows.Forms.Keys"/> value to convert.
        /// </param>
        /// <returns>
        /// <see cref="char"/> value of the given key.
        /// </returns>
        public static char ToKeyChar(this Keys KeyCode)
        {
            return StringHelper.GetAsciiCharacter(KeyCode);
        }


        /// <summary>
        /// Converts an Int List to a Double List.
        /// </summary>
        public static IList<double> ToDouble(this IList<int> collection)
        {
            List<double> lstReturn = new List<double>();
            foreach (int iValue in collection)
            {
                lstReturn.Add(Convert.ToDouble(iValue));
            }
            return lstReturn;
        }


        /// <summary>
        /// Converts a Double List to an Int List.
        /// </summary>
        public static IList<int> ToInt(this IList<double> collection)
        {
            List<int> lstReturn = new List<int>();
            foreach (double dValue in collection)
            {
                lstReturn.Add(Convert.ToInt32(dValue));
            }
            return lstReturn;
        }


        /// <summary>
        /// Returns a Partitioner that dynamically load-balances over a BlockingCollection,
        /// removing from it an item for each partition requested.
        /// </summary>
        /// <param name="collection">The collection to partition.</param>
        public static Partitioner<T> GetConsumingPartitioner<T>(this BlockingCollection<T> collection)
        {
            return new BlockingCollectionPartitioner<T>(collection);
        }

        /// <summary>
        /// Provides batches of items from a BlockingCollection by removing an item for each request.
        /// </summary>
        private class BlockingCollectionPartitioner<T> : Partitioner<T>, IDisposable
        {
            private BlockingCollection<T> _collection;

            internal BlockingCollectionPartitioner(BlockingCollection<T> collection)
            {
                if (collection == null) throw new ArgumentNullException("collection");
                _collection = collection;
            }

            public override bool SupportsDynamicPartitions
            {
                get { return true; }
            }

            public override IList<IEnumerator<T>> GetPartitions(int partitionCount)
            {
                if (partitionCount < 1) throw new ArgumentOutOfRangeException("partitionCount");

                var dynamicPartitioner = GetDynamicPartitions();

                return Enumerable.Range(0, partitionCount).Select(_ =>
                    dynamicPartitioner.GetEnumerator()).ToArray();
            }

            public override IEnumerable<T> GetDynamicPartitions()
            {
                return _collection.GetConsumingEnumerable();
            }

            public void Dispose()
            {
                Dispose(true);
                GC.SuppressFinalize(this);
            }

            protected virtual void Dispose(bool disposing)
            {
                if (disposing && _collection != null)
                {
                    _collection.Dispose();
                    _collection = null;
                }
            }

            ~BlockingCollectionPartitioner()
            {
                Dispose(false);
            }
        }


    }
}
