namespace ALROREN.Database {

    /// <summary>
    /// Turns numeric status codes into display texts; the returned text depends on the language and
    /// text table set in the host.
    /// </summary>
    public interface IOdbValueText {
        /// <summary>
        /// Gibt das Symbol für eine Commandpriorität zurück.
        /// </summary>
        /// <param name="priority"></param>
        /// <returns></returns>
        OdbCommandPrioSymbol GetCommandPrioSymbol(int priority);
        /// <summary>
        /// Abhängig von der eingestellten Sprache und Texttabelle wird der Text für die 
        /// die Commandpriorität zurückgeliefert.
        /// </summary>
        /// <param name="priority"></param>
        /// <returns></returns>
        string GetCommandPrioText(int priority);


        /// <summary>
        /// Commandstate liefern.
        /// </summary>
        /// <param name="commandState"> </param>
        /// <returns>Commandstate als String</returns>
        string GetCommandStateText(int commandState);

        /// <summary>
        /// ConnectionState liefern.
        /// </summary>
        /// <param name="connectionState"> </param>
        /// <returns>ConnectionState als String</returns>
        string GetConnectionStateText(int connectionState);

        /// <summary>
        /// ErrorState liefern.
        /// </summary>
        /// <param name="errorState"> </param>
        /// <returns>ErrorState als String</returns>
        string GetErrorStateText(int errorState);

        /// <summary>
        /// EventState liefern.
        /// </summary>
        /// <param name="eventState"> </param>
        /// <returns>EventState als String</returns>
        string GetEventStateText(int eventState);

        /// <summary>
        /// EventTransitionBit liefern.
        /// </summary>
        /// <param name="eventTransitionBitIndex"> </param>
        /// <returns>EventTransitionBit als String</returns>
        string GetEventTransitionBitText(int eventTransitionBitIndex);

        /// <summary>
        /// Liefert den Text einer StatusFlags-Komponente
        /// </summary>
        /// <param name="statusFlagsBitIndex"> </param>
        /// <returns>StatusFlags-Text oder ""</returns>
        string GetStatusFlagsBitText(int statusFlagsBitIndex);

        /// <summary>
        /// Liefert den Text des Systemstatus
        /// </summary>
        /// <param name="systemStatus"> </param>
        /// <returns>Systemstatustext oder ""</returns>
        string GetSystemStatusText(int systemStatus);


        /// <summary>
        /// Liefert den Text eines Tendenz-Enums
        /// </summary>
        /// <param name="tendency"> </param>
        /// <returns>Tendenztext oder ""</returns>
        string GetTendencyText(int tendency);

        /// <summary>
        /// Wenn die States einzeln intern vorgehalten werden, wird der angeforderte 
        /// States Array geliefert, wenn nicht dann null
        /// </summary>
        /// <param name="statesID"></param>
        /// <returns></returns>
        string[] GetStates(int statesID);
    }
}
