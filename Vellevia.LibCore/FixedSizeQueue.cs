/*
 * Keeps at most MaxSize items in arrival order and drops the oldest when a new item would exceed
 * the limit. Every access to the inner queue goes through one lock object. Items and ToList return
 * new list copies, so callers can enumerate them while other threads enqueue. MaxSize and Items
 * carry JsonProperty, so both appear in serialised output.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Newtonsoft.Json;

namespace Vellevia.LibCore
{
    /// <summary>
    /// 固定长度队列，满时自动覆盖最旧的元素（线程安全）
    /// </summary>
    public class FixedSizeQueue<T>
    {
        /// <summary>
        /// 队列的最大长度
        /// </summary>
        [JsonProperty]
        public int MaxSize { get; }

        /// <summary>
        /// 队列
        /// </summary>
        private readonly Queue<T> _queue = new Queue<T>();

        /// <summary>
        /// 线程同步锁
        /// </summary>
        private readonly object _lock = new object();
        /// <summary>
        /// 初始化固定长度队列
        /// </summary>
        /// <param name="maxSize">队列最大长度（必须 > 0）</param>
        public FixedSizeQueue(int maxSize)
        {
            // Zero and negative sizes are rejected; a size of 1 keeps only the latest item.
            if (maxSize <= 0) throw new ArgumentOutOfRangeException(nameof(maxSize));
            MaxSize = maxSize;
        }

        /// <summary>
        /// 获取当前队列中的所有元素
        /// </summary>
        [JsonProperty]
        public List<T> Items
        {
            // Returns a fresh copy on each call, oldest item first.
            get { lock (_lock) { return _queue.ToList(); } }
        }
        /// <summary>
        /// 添加元素到队列尾部（满载时覆盖最旧的元素）
        /// </summary>
        /// <param name="item">要添加的元素</param>
        public void Enqueue(T item)
        {
            lock (_lock)
            {
                // 如果队列已满，移除最旧的元素
                if (_queue.Count >= MaxSize)
                {
                    // The oldest item is dropped first: with MaxSize 3 holding a, b, c, adding d
                    // leaves b, c, d.
                    _queue.Dequeue();
                }
                _queue.Enqueue(item);
            }
        }

        /// <summary>
        /// 移除并返回队列头部的元素
        /// </summary>
        /// <returns>队列头部的元素</returns>
        /// <exception cref="InvalidOperationException">队列为空时抛出异常</exception>
        public T Dequeue()
        {
            lock (_lock)
            {
                return _queue.Dequeue();
            }
        }

        /// <summary>
        /// 返回队列头部的元素（不移除）
        /// </summary>
        public T Peek()
        {
            lock (_lock)
            {
                // Like Dequeue, this throws on an empty queue. Checking Count first does not
                // settle it, because another thread may empty the queue between the two calls.
                return _queue.Peek();
            }

        }

        /// <summary>
        /// 获取当前队列中的元素数量
        /// </summary>
        public int Count
        {
            get { lock (_lock) { return _queue.Count; } }
        }

        /// <summary>
        /// 清空队列
        /// </summary>
        public void Clear()
        {
            lock (_lock)
            {
                _queue.Clear();
            }
        }
        /// <summary>
        /// 获取当前队列的快照（线程安全）
        /// </summary>
        public IEnumerable<T> ToList()
        {
            // Makes the same copy as Items, typed as IEnumerable.
            lock (_lock) { return new List<T>(_queue); }
        }
    }
}
