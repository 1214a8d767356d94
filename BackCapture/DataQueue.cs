/*
 * Wraps Queue<T> so items go In at the tail and come Out from the head, oldest first.
 */
using System.Collections.Generic;

namespace BackCapture
{
    /// <summary>
    /// 先进先出的数据队列
    /// </summary>
    public class DataQueue<T> : Queue<T>
    {
        public void In(T item)
        {
            Enqueue(item);
        }
        public T Out()
        {
            return Dequeue();
        }
    }
}
