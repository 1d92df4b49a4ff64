/*
 * Keeps a linear command history in which nextUndo points at the last applied command. Undo runs
 * that command backwards and steps left; Redo reapplies the one after it and steps right, both
 * against the shared Layers. Adding a command first drops everything after nextUndo, so redo
 * history is lost once new work is recorded.
 */
using System.Collections.Generic;
using Vellevia.LibCore.Commands;

namespace Vellevia.LibCore
{
    /// <summary>
    /// 撤销/重做管理，历史记录只保留最近固定个数
    /// </summary>
    internal class UndoManager
    {
        private const int MaxHistory = 50;

        private Layers layers;
        private List<Command> historyList;
        // 下一个可撤销的命令序号
        private int nextUndo;

        public UndoManager(Layers layerList)
        {
            layers = layerList;
            ClearHistory();
        }

        public List<Command> HistoryList
        {
            get { return historyList; }
        }

        public bool CanUndo
        {
            get { return nextUndo >= 0 && nextUndo < historyList.Count; }
        }

        public bool CanRedo
        {
            // With nextUndo at -1 and two commands stored, CanRedo is true because index 0 is next
            // to redo.
            get { return nextUndo < historyList.Count - 1; }
        }

        public void ClearHistory()
        {
            historyList = new List<Command>();
            nextUndo = -1;
        }

        public void AddCommandToHistory(Command command)
        {
            // 丢弃已撤销的命令
            TrimHistoryList();
            historyList.Add(command);
            // Past 50 entries the oldest is dropped: with 50 stored, adding a 51st removes the
            // first and nextUndo ends at 49.
            if (historyList.Count > MaxHistory)
                historyList.RemoveAt(0);
            nextUndo = historyList.Count - 1;
        }

        /// <summary>
        /// 删除最近一条历史记录
        /// </summary>
        public void RemoveLatestCmdHistory()
        {
            TrimHistoryList();
            if (historyList.Count == 0) return;
            historyList.RemoveAt(historyList.Count - 1);
            nextUndo = historyList.Count - 1;
        }

        public void Undo()
        {
            if (!CanUndo) return;
            historyList[nextUndo].Undo(layers);
            nextUndo--;
        }

        public void Redo()
        {
            if (!CanRedo) return;
            historyList[nextUndo + 1].Redo(layers);
            nextUndo++;
        }

        private void TrimHistoryList()
        {
            for (int i = historyList.Count - 1; i > nextUndo; i--)
                historyList.RemoveAt(i);
        }
    }
}
