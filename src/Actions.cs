namespace client
{
    /// <summary>
    /// Byte-backed so it fits the one-byte last_action field; COUNT_OF_ACTIONS is a count, eight,
    /// not an action.
    /// </summary>
    public enum Actions : byte
    {
        wait,					//!< не предпринимать никаких действий
        walk_forward,			//!< идти вперед
        walk_right,				//!< повернуть на 90 вправо
        walk_backward,			//!< идти назад
        walk_left,				//!< повернуть на 90 влево
        eat,					//!< употребить в пищу все, что находится в ячейке, на которую выходим
        attack,					//!< броситься на клетку перед животным, убить как буцегала, так и вкусную травку
        make_child,				//!< родить (!)животное с аналогичными характеристиками

        COUNT_OF_ACTIONS
    };
}
