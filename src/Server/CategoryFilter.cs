using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace BelneLia.CIMIO.Management.Server
{
    /// <summary>
    /// Edits the diagnostic log filter entries of the category group; a category entry adds its
    /// category type, details, message type and transaction type after the log file.
    /// </summary>
    internal class CategoryFilter : LogFilterForm
    {
        private readonly ComboBox typeBox = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList };
        private readonly TextBox detailsBox = new TextBox();
        private readonly TextBox messageTypeBox = new TextBox();
        private readonly TextBox transactionTypeBox = new TextBox();

        public CategoryFilter()
        {
            typeBox.Items.AddRange(Enum.GetNames(typeof(CategoryFilterItem.Category)));
            typeBox.SelectedIndex = 0;
            AddField("Category:", typeBox);
            AddField("Details:", detailsBox);
            AddField("Message type:", messageTypeBox);
            AddField("Transaction type:", transactionTypeBox);
        }

        protected override string Group
        {
            get { return "category"; }
        }

        protected override FilterItem CreateItem()
        {
            return new CategoryFilterItem();
        }

        protected override void ReadExtras(FilterItem item, string[] fields)
        {
            CategoryFilterItem category = (CategoryFilterItem)item;
            CategoryFilterItem.Category type;
            category.Type = fields.Length > 4 && Enum.TryParse(fields[4], true, out type) ? type : CategoryFilterItem.Category.LogiclSocket;
            category.Details = fields.Length > 5 ? fields[5] : "";
            category.MessageType = fields.Length > 6 ? fields[6] : "";
            category.TransactionType = fields.Length > 7 ? fields[7] : "";
        }

        protected override IEnumerable<string> WriteExtras(FilterItem item)
        {
            CategoryFilterItem category = (CategoryFilterItem)item;
            return new string[] { category.Type.ToString(), category.Details, category.MessageType, category.TransactionType };
        }

        protected override void ExchangeExtras(FilterItem item, bool show)
        {
            CategoryFilterItem category = (CategoryFilterItem)item;
            if (show)
            {
                typeBox.SelectedItem = category.Type.ToString();
                detailsBox.Text = category.Details;
                messageTypeBox.Text = category.MessageType;
                transactionTypeBox.Text = category.TransactionType;
            }
            else
            {
                category.Type = (CategoryFilterItem.Category)Enum.Parse(typeof(CategoryFilterItem.Category), (string)typeBox.SelectedItem);
                category.Details = detailsBox.Text.Replace(",", "");
                category.MessageType = messageTypeBox.Text.Replace(",", "");
                category.TransactionType = transactionTypeBox.Text.Replace(",", "");
            }
        }
    }
}
