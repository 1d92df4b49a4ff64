/*
 * Keeps an ordered list of layers and the index of the active one. The index starts at -1, so
 * ActiveLayer is null until CreateNewLayer adds a layer and activates it. The index setter ignores
 * out-of-range values instead of throwing, and the indexer returns null for a bad index.
 */
using System;
using System.Collections.Generic;

namespace Vellevia.LibCore
{
    /// <summary>
    /// 图层集合
    /// </summary>
    [Serializable]
    public class Layers
    {
        private List<Layer> layerList = new List<Layer>();
        private int _activeLayerIndex = -1;

        /// <summary>
        /// 激活中的图层序号
        /// </summary>
        public int ActiveLayerIndex
        {
            get { return _activeLayerIndex; }
            set
            {
                // With 3 layers, setting 3 or -1 leaves the current index unchanged.
                if (value >= 0 && value < layerList.Count)
                    _activeLayerIndex = value;
            }
        }

        /// <summary>
        /// 激活中的图层
        /// </summary>
        public Layer ActiveLayer
        {
            get { return this[_activeLayerIndex]; }
        }

        public int Count
        {
            get { return layerList.Count; }
        }

        public Layer this[int index]
        {
            get
            {
                if (index < 0 || index >= layerList.Count)
                    return null;
                return layerList[index];
            }
        }

        /// <summary>
        /// 新建图层，并设为激活图层
        /// </summary>
        public void CreateNewLayer(string name)
        {
            Layer layer = new Layer();
            layer.LayerName = name;
            layer.IsVisible = true;
            layer.Graphics = new GraphicsList();
            layerList.Add(layer);
            // The newest layer always becomes active, replacing any earlier choice.
            _activeLayerIndex = layerList.Count - 1;
        }
    }
}
