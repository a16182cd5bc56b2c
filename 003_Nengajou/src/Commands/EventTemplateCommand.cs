/*
 * Links a command and a CommandBindableModel in both directions, storing the model on the command
 * and the command on the model, then runs initEventTemplate.
 */
using Galdelin.Framework;
using Galdelin.Framework.Commands;
using Galdelin.Framework.Models;

namespace Galdelin.Nengajou.Commands
{
    public class EventTemplateCommand : PropertyChangedCommand
    {
        public EventTemplateCommand(CommandBindableModel model)
        {
            this.CommandBindableModel = model;
            model.Command = this;
            
            //EventTemplate の初期化
            this.initEventTemplate();
        }
    }
}
