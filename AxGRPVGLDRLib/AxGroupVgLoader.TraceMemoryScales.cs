#pragma warning disable 1591

namespace AxGRPVGLDRLib
{
    using System.ComponentModel;
    using System.Runtime.InteropServices;
    using System.Windows.Forms;
    
    
    /// <summary>
    /// AxHost ラッパー クラス GrpVGLdr
    /// </summary>
    public partial class AxGroupVgLoader : AxHost
    {
        
        /// <summary>
        /// プロパティ TraceMemGrg10 に対するアクセスの取得と設定
        /// </summary>
        [DispIdAttribute(552)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual int TraceMemGrg10
        {
            // Each read goes back to comControl and the wrapper keeps no copy, so two reads can
            // differ if the control changed the value in between. Reading in a tight loop makes
            // one call into the control per read.
            get
            {
                // While comControl is null no control is attached. This check turns access at that
                // time into an InvalidActiveXStateException rather than a NullReferenceException
                // from the return line below.
                if ((this.comControl == null))
                {
                    // The first argument is the name the exception reports. PropertyGet records
                    // that the failure happened on a read; the setter uses the same name with
                    // PropertySet.
                    throw new AxHost.InvalidActiveXStateException("TraceMemGrg10", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                // The int comes back unchanged, with no bounds or defaults applied here, so a zero
                // from the control is returned as zero.
                return this.comControl.TraceMemGrg10;
            }
            // Because of DesignerSerializationVisibility.Hidden, the Forms designer never writes
            // this property into generated initialisation code. Any value has to be assigned in
            // code at run time, after the control is attached.
            set
            {
                if ((this.comControl == null))
                {
                    throw new AxHost.InvalidActiveXStateException("TraceMemGrg10", AxHost.ActiveXInvokeKind.PropertySet);
                }
                // No range check happens here. The control receives exactly the int passed, so
                // negative or very large numbers reach it unchanged, and what it does with them
                // lies outside this wrapper.
                this.comControl.TraceMemGrg10 = value;
            }
        }
        
        /// <summary>
        /// プロパティ TraceMemGrg11 に対するアクセスの取得と設定
        /// </summary>
        [DispIdAttribute(553)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual int TraceMemGrg11
        {
            // The DispIdAttribute values in this block run contiguously, one per property in
            // declaration order; this property has 553. When adding or moving a property, keep
            // each attribute with its own member.
            get
            {
                if ((this.comControl == null))
                {
                    // This string must match the comControl member used below; here both are
                    // TraceMemGrg11. A mismatch would not fail at compile time and would only show
                    // up in the exception text.
                    throw new AxHost.InvalidActiveXStateException("TraceMemGrg11", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.comControl.TraceMemGrg11;
            }
            set
            {
                // The setter repeats the null check instead of sharing a helper. Each accessor
                // therefore fails on its own, and the exception kind tells a failed write
                // (PropertySet) from a failed read.
                if ((this.comControl == null))
                {
                    throw new AxHost.InvalidActiveXStateException("TraceMemGrg11", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.comControl.TraceMemGrg11 = value;
            }
        }
        
        /// <summary>
        /// プロパティ TraceMemGrg12 に対するアクセスの取得と設定
        /// </summary>
        [DispIdAttribute(554)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual int TraceMemGrg12
        {
            // Because the property is virtual, a derived class can intercept this read or write,
            // for example to log it, and still reach comControl by calling the base accessor.
            get
            {
                if ((this.comControl == null))
                {
                    throw new AxHost.InvalidActiveXStateException("TraceMemGrg12", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.comControl.TraceMemGrg12;
            }
            set
            {
                if ((this.comControl == null))
                {
                    throw new AxHost.InvalidActiveXStateException("TraceMemGrg12", AxHost.ActiveXInvokeKind.PropertySet);
                }
                // The assignment's outcome is not checked here. If the control raises an error for
                // the call, it surfaces as an exception at this line, after the null check has
                // already passed.
                this.comControl.TraceMemGrg12 = value;
            }
        }
        
        /// <summary>
        /// プロパティ TraceMemGrg13 に対するアクセスの取得と設定
        /// </summary>
        [DispIdAttribute(555)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual int TraceMemGrg13
        {
            get
            {
                if ((this.comControl == null))
                {
                    throw new AxHost.InvalidActiveXStateException("TraceMemGrg13", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.comControl.TraceMemGrg13;
            }
            set
            {
                if ((this.comControl == null))
                {
                    throw new AxHost.InvalidActiveXStateException("TraceMemGrg13", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.comControl.TraceMemGrg13 = value;
            }
        }
        
        /// <summary>
        /// プロパティ TraceMemGrg14 に対するアクセスの取得と設定
        /// </summary>
        [DispIdAttribute(556)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual int TraceMemGrg14
        {
            // Like the other TraceMem slots this is a plain int. The wrapper does not link
            // TraceMemGrg14 to any other property, so setting it leaves slots such as
            // TraceMemGrg13 and TraceMemGrg15 untouched in this code.
            get
            {
                if ((this.comControl == null))
                {
                    throw new AxHost.InvalidActiveXStateException("TraceMemGrg14", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.comControl.TraceMemGrg14;
            }
            set
            {
                if ((this.comControl == null))
                {
                    throw new AxHost.InvalidActiveXStateException("TraceMemGrg14", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.comControl.TraceMemGrg14 = value;
            }
        }
        
        /// <summary>
        /// プロパティ TraceMemGrg15 に対するアクセスの取得と設定
        /// </summary>
        [DispIdAttribute(557)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual int TraceMemGrg15
        {
            get
            {
                if ((this.comControl == null))
                {
                    throw new AxHost.InvalidActiveXStateException("TraceMemGrg15", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.comControl.TraceMemGrg15;
            }
            // Writes made while comControl is null are not queued: the exception is thrown and the
            // value is dropped. A caller that must apply settings early has to hold them and
            // assign them again after the control is attached.
            set
            {
                if ((this.comControl == null))
                {
                    throw new AxHost.InvalidActiveXStateException("TraceMemGrg15", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.comControl.TraceMemGrg15 = value;
            }
        }
        
        /// <summary>
        /// プロパティ TraceMemGrg16 に対するアクセスの取得と設定
        /// </summary>
        [DispIdAttribute(558)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual int TraceMemGrg16
        {
            // TraceMemGrg16 is the last Grg slot, at dispatch id 558. The next id, 559, goes to
            // TraceMemDg9, so the Grg and Dg series are numbered independently.
            get
            {
                if ((this.comControl == null))
                {
                    throw new AxHost.InvalidActiveXStateException("TraceMemGrg16", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.comControl.TraceMemGrg16;
            }
            set
            {
                if ((this.comControl == null))
                {
                    throw new AxHost.InvalidActiveXStateException("TraceMemGrg16", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.comControl.TraceMemGrg16 = value;
            }
        }
        
        /// <summary>
        /// プロパティ TraceMemDg9 に対するアクセスの取得と設定
        /// </summary>
        [DispIdAttribute(559)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual int TraceMemDg9
        {
            // The Dg series starts at suffix 9, while the Grg series here starts at 10. The
            // wrapper offers no indexed access, so code that loops over slot numbers has to map
            // each number to its own property.
            get
            {
                if ((this.comControl == null))
                {
                    throw new AxHost.InvalidActiveXStateException("TraceMemDg9", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.comControl.TraceMemDg9;
            }
            set
            {
                if ((this.comControl == null))
                {
                    throw new AxHost.InvalidActiveXStateException("TraceMemDg9", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.comControl.TraceMemDg9 = value;
            }
        }
        
        /// <summary>
        /// プロパティ TraceMemDg10 に対するアクセスの取得と設定
        /// </summary>
        [DispIdAttribute(560)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual int TraceMemDg10
        {
            get
            {
                if ((this.comControl == null))
                {
                    throw new AxHost.InvalidActiveXStateException("TraceMemDg10", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.comControl.TraceMemDg10;
            }
            set
            {
                // This guard and the one in the getter are separate, and comControl is tested
                // again on each call. A read that passed the check says nothing about a later
                // write.
                if ((this.comControl == null))
                {
                    throw new AxHost.InvalidActiveXStateException("TraceMemDg10", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.comControl.TraceMemDg10 = value;
            }
        }
        
        /// <summary>
        /// プロパティ TraceMemDg11 に対するアクセスの取得と設定
        /// </summary>
        [DispIdAttribute(561)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual int TraceMemDg11
        {
            get
            {
                if ((this.comControl == null))
                {
                    throw new AxHost.InvalidActiveXStateException("TraceMemDg11", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                // A read such as int slot = loader.TraceMemDg11 makes one call on comControl and
                // returns its int. With no control attached it throws instead, so code that runs
                // during form setup should expect InvalidActiveXStateException.
                return this.comControl.TraceMemDg11;
            }
            set
            {
                if ((this.comControl == null))
                {
                    throw new AxHost.InvalidActiveXStateException("TraceMemDg11", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.comControl.TraceMemDg11 = value;
            }
        }
        
        /// <summary>
        /// プロパティ TraceMemDg12 に対するアクセスの取得と設定
        /// </summary>
        [DispIdAttribute(562)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual int TraceMemDg12
        {
            get
            {
                if ((this.comControl == null))
                {
                    throw new AxHost.InvalidActiveXStateException("TraceMemDg12", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.comControl.TraceMemDg12;
            }
            set
            {
                // When the guard fails, the throw happens before comControl is touched and no
                // field of this class changes. A failed assignment leaves nothing half done in the
                // wrapper.
                if ((this.comControl == null))
                {
                    throw new AxHost.InvalidActiveXStateException("TraceMemDg12", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.comControl.TraceMemDg12 = value;
            }
        }
        
        /// <summary>
        /// プロパティ TraceMemDg13 に対するアクセスの取得と設定
        /// </summary>
        [DispIdAttribute(563)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual int TraceMemDg13
        {
            get
            {
                if ((this.comControl == null))
                {
                    throw new AxHost.InvalidActiveXStateException("TraceMemDg13", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.comControl.TraceMemDg13;
            }
            set
            {
                if ((this.comControl == null))
                {
                    throw new AxHost.InvalidActiveXStateException("TraceMemDg13", AxHost.ActiveXInvokeKind.PropertySet);
                }
                // The setter only forwards, so assigning the same value twice makes two calls on
                // comControl. The current value is never compared to skip a repeated write.
                this.comControl.TraceMemDg13 = value;
            }
        }
        
        /// <summary>
        /// プロパティ TraceMemDg14 に対するアクセスの取得と設定
        /// </summary>
        [DispIdAttribute(564)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual int TraceMemDg14
        {
            get
            {
                if ((this.comControl == null))
                {
                    // The exception carries TraceMemDg14 as its name. Since every accessor throws
                    // the same exception type, this name is what points a message or stack trace
                    // at this property.
                    throw new AxHost.InvalidActiveXStateException("TraceMemDg14", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.comControl.TraceMemDg14;
            }
            set
            {
                if ((this.comControl == null))
                {
                    throw new AxHost.InvalidActiveXStateException("TraceMemDg14", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.comControl.TraceMemDg14 = value;
            }
        }
        
        /// <summary>
        /// プロパティ TraceMemDg15 に対するアクセスの取得と設定
        /// </summary>
        [DispIdAttribute(565)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual int TraceMemDg15
        {
            // All accessors here throw AxHost.InvalidActiveXStateException, so one catch around a
            // group of reads or writes handles an unattached control for all of them. The name
            // inside the exception tells which property failed first.
            get
            {
                if ((this.comControl == null))
                {
                    throw new AxHost.InvalidActiveXStateException("TraceMemDg15", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.comControl.TraceMemDg15;
            }
            set
            {
                if ((this.comControl == null))
                {
                    throw new AxHost.InvalidActiveXStateException("TraceMemDg15", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.comControl.TraceMemDg15 = value;
            }
        }
        
        /// <summary>
        /// プロパティ TraceMemDg16 に対するアクセスの取得と設定
        /// </summary>
        [DispIdAttribute(566)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual int TraceMemDg16
        {
            get
            {
                if ((this.comControl == null))
                {
                    throw new AxHost.InvalidActiveXStateException("TraceMemDg16", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                // TraceMemDg16 closes the int trace memory block at dispatch id 566. From 567 on,
                // the properties switch to float values.
                return this.comControl.TraceMemDg16;
            }
            set
            {
                if ((this.comControl == null))
                {
                    throw new AxHost.InvalidActiveXStateException("TraceMemDg16", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.comControl.TraceMemDg16 = value;
            }
        }
        
        /// <summary>
        /// プロパティ Channel5Scale に対するアクセスの取得と設定
        /// </summary>
        [DispIdAttribute(567)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual float Channel5Scale
        {
            // The name Channel5Scale differs from the comControl member YkY5CsYDat that it reads
            // and writes. Renaming this property does not change which member of the control is
            // touched; the member named on comControl decides that.
            get
            {
                if ((this.comControl == null))
                {
                    // The exception names the comControl member YkY5CsYDat, not Channel5Scale.
                    // When tracing such a message back to this code, search for that string.
                    throw new AxHost.InvalidActiveXStateException("YkY5CsYDat", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                // The float is returned as the control gives it. Nothing here inspects it, so NaN
                // or infinity pass through unchanged.
                return this.comControl.YkY5CsYDat;
            }
            set
            {
                if ((this.comControl == null))
                {
                    throw new AxHost.InvalidActiveXStateException("YkY5CsYDat", AxHost.ActiveXInvokeKind.PropertySet);
                }
                // A float holds about seven significant digits, so precision is lost before the
                // value arrives: (float)0.1 is stored as about 0.100000001. Reading the property
                // back returns that float, not the original double.
                this.comControl.YkY5CsYDat = value;
            }
        }
        
        /// <summary>
        /// プロパティ Channel6Scale に対するアクセスの取得と設定
        /// </summary>
        [DispIdAttribute(568)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual float Channel6Scale
        {
            get
            {
                if ((this.comControl == null))
                {
                    throw new AxHost.InvalidActiveXStateException("YkY6CsYDat", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.comControl.YkY6CsYDat;
            }
            set
            {
                if ((this.comControl == null))
                {
                    throw new AxHost.InvalidActiveXStateException("YkY6CsYDat", AxHost.ActiveXInvokeKind.PropertySet);
                }
                // The value goes to YkY6CsYDat as is. Channel6Scale is not related to
                // Channel6ScaleB or to the Ch6 data limits in this code, so keeping them
                // consistent is left to the caller or the control.
                this.comControl.YkY6CsYDat = value;
            }
        }
        
        /// <summary>
        /// プロパティ Channel7Scale に対するアクセスの取得と設定
        /// </summary>
        [DispIdAttribute(569)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual float Channel7Scale
        {
            // Comparing a read value with a double literal can fail after the round trip through
            // float. After setting (float)0.3, the float read back widens to about 0.3000000119,
            // which is not equal to 0.3. Compare against a float, or use a tolerance.
            get
            {
                if ((this.comControl == null))
                {
                    throw new AxHost.InvalidActiveXStateException("YkY7CsYDat", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.comControl.YkY7CsYDat;
            }
            set
            {
                if ((this.comControl == null))
                {
                    throw new AxHost.InvalidActiveXStateException("YkY7CsYDat", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.comControl.YkY7CsYDat = value;
            }
        }
        
        /// <summary>
        /// プロパティ Channel8Scale に対するアクセスの取得と設定
        /// </summary>
        [DispIdAttribute(570)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual float Channel8Scale
        {
            get
            {
                if ((this.comControl == null))
                {
                    throw new AxHost.InvalidActiveXStateException("YkY8CsYDat", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.comControl.YkY8CsYDat;
            }
            set
            {
                if ((this.comControl == null))
                {
                    throw new AxHost.InvalidActiveXStateException("YkY8CsYDat", AxHost.ActiveXInvokeKind.PropertySet);
                }
                // Channel8Scale is the last of the four plain scale entries, YkY5CsYDat to
                // YkY8CsYDat at dispatch ids 567 to 570. The B variants that follow map to members
                // with the same names plus a B suffix.
                this.comControl.YkY8CsYDat = value;
            }
        }
        
        /// <summary>
        /// プロパティ Channel5ScaleB に対するアクセスの取得と設定
        /// </summary>
        [DispIdAttribute(571)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual float Channel5ScaleB
        {
            get
            {
                if ((this.comControl == null))
                {
                    // Both the wrapper name and the comControl member end in B here. As with the
                    // other scale properties, the exception name follows the control member.
                    throw new AxHost.InvalidActiveXStateException("YkY5CsYDatB", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.comControl.YkY5CsYDatB;
            }
            set
            {
                if ((this.comControl == null))
                {
                    throw new AxHost.InvalidActiveXStateException("YkY5CsYDatB", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.comControl.YkY5CsYDatB = value;
            }
        }
        
        /// <summary>
        /// プロパティ Channel6ScaleB に対するアクセスの取得と設定
        /// </summary>
        [DispIdAttribute(572)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual float Channel6ScaleB
        {
            get
            {
                if ((this.comControl == null))
                {
                    throw new AxHost.InvalidActiveXStateException("YkY6CsYDatB", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.comControl.YkY6CsYDatB;
            }
            set
            {
                if ((this.comControl == null))
                {
                    throw new AxHost.InvalidActiveXStateException("YkY6CsYDatB", AxHost.ActiveXInvokeKind.PropertySet);
                }
                // Writing Channel6ScaleB never changes Channel6Scale in this code, because the two
                // go to different members, YkY6CsYDatB and YkY6CsYDat. Setting one and reading the
                // other returns whatever the control holds for the other.
                this.comControl.YkY6CsYDatB = value;
            }
        }
        
        /// <summary>
        /// プロパティ Channel7ScaleB に対するアクセスの取得と設定
        /// </summary>
        [DispIdAttribute(573)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual float Channel7ScaleB
        {
            // Reads of YkY7CsYDatB take the same guard-then-forward path as every other getter. An
            // unattached control yields the exception with kind PropertyGet and name YkY7CsYDatB.
            get
            {
                if ((this.comControl == null))
                {
                    throw new AxHost.InvalidActiveXStateException("YkY7CsYDatB", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.comControl.YkY7CsYDatB;
            }
            set
            {
                if ((this.comControl == null))
                {
                    throw new AxHost.InvalidActiveXStateException("YkY7CsYDatB", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.comControl.YkY7CsYDatB = value;
            }
        }
        
        /// <summary>
        /// プロパティ Channel8ScaleB に対するアクセスの取得と設定
        /// </summary>
        [DispIdAttribute(574)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual float Channel8ScaleB
        {
            // The four B properties sit at dispatch ids 571 to 574, directly after the plain
            // scales. Each follows the same null check and pass-through as the rest.
            get
            {
                if ((this.comControl == null))
                {
                    throw new AxHost.InvalidActiveXStateException("YkY8CsYDatB", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.comControl.YkY8CsYDatB;
            }
            set
            {
                if ((this.comControl == null))
                {
                    throw new AxHost.InvalidActiveXStateException("YkY8CsYDatB", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.comControl.YkY8CsYDatB = value;
            }
        }
        
        /// <summary>
        /// プロパティ Ch5DataMax に対するアクセスの取得と設定
        /// </summary>
        [DispIdAttribute(575)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual float Ch5DataMax
        {
            // Ch5DataMax and Ch5DataMin are separate properties with separate calls. Nothing here
            // checks that the maximum is above the minimum, so setting Ch5DataMax to 10 and
            // Ch5DataMin to 20 passes both values through as given.
            get
            {
                if ((this.comControl == null))
                {
                    throw new AxHost.InvalidActiveXStateException("Ch5DataMax", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.comControl.Ch5DataMax;
            }
            set
            {
                if ((this.comControl == null))
                {
                    throw new AxHost.InvalidActiveXStateException("Ch5DataMax", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.comControl.Ch5DataMax = value;
            }
        }
        
        /// <summary>
        /// プロパティ Ch6DataMax に対するアクセスの取得と設定
        /// </summary>
        [DispIdAttribute(576)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual float Ch6DataMax
        {
            get
            {
                if ((this.comControl == null))
                {
                    throw new AxHost.InvalidActiveXStateException("Ch6DataMax", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.comControl.Ch6DataMax;
            }
            set
            {
                if ((this.comControl == null))
                {
                    throw new AxHost.InvalidActiveXStateException("Ch6DataMax", AxHost.ActiveXInvokeKind.PropertySet);
                }
                // Each limit is written on its own, so changing a range takes two calls. Between
                // them the control holds the new maximum with the old minimum, and that in-between
                // pair is what it sees if it reacts to each write.
                this.comControl.Ch6DataMax = value;
            }
        }
        
        /// <summary>
        /// プロパティ Ch7DataMax に対するアクセスの取得と設定
        /// </summary>
        [DispIdAttribute(577)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual float Ch7DataMax
        {
            get
            {
                if ((this.comControl == null))
                {
                    // The exception name and the wrapper name agree here (Ch7DataMax), since this
                    // property carries the same name as the comControl member.
                    throw new AxHost.InvalidActiveXStateException("Ch7DataMax", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.comControl.Ch7DataMax;
            }
            set
            {
                if ((this.comControl == null))
                {
                    throw new AxHost.InvalidActiveXStateException("Ch7DataMax", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.comControl.Ch7DataMax = value;
            }
        }
        
        /// <summary>
        /// プロパティ Ch8DataMax に対するアクセスの取得と設定
        /// </summary>
        [DispIdAttribute(578)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual float Ch8DataMax
        {
            get
            {
                if ((this.comControl == null))
                {
                    throw new AxHost.InvalidActiveXStateException("Ch8DataMax", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.comControl.Ch8DataMax;
            }
            set
            {
                if ((this.comControl == null))
                {
                    throw new AxHost.InvalidActiveXStateException("Ch8DataMax", AxHost.ActiveXInvokeKind.PropertySet);
                }
                // A large double cast to float saturates before arriving here: (float)1e40 is
                // positive infinity. That infinity is the value set on Ch8DataMax.
                this.comControl.Ch8DataMax = value;
            }
        }
        
        /// <summary>
        /// プロパティ Ch5DataMin に対するアクセスの取得と設定
        /// </summary>
        [DispIdAttribute(579)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual float Ch5DataMin
        {
            get
            {
                if ((this.comControl == null))
                {
                    throw new AxHost.InvalidActiveXStateException("Ch5DataMin", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.comControl.Ch5DataMin;
            }
            set
            {
                if ((this.comControl == null))
                {
                    throw new AxHost.InvalidActiveXStateException("Ch5DataMin", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.comControl.Ch5DataMin = value;
            }
        }
        
        /// <summary>
        /// プロパティ Ch6DataMin に対するアクセスの取得と設定
        /// </summary>
        [DispIdAttribute(580)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual float Ch6DataMin
        {
            get
            {
                if ((this.comControl == null))
                {
                    throw new AxHost.InvalidActiveXStateException("Ch6DataMin", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.comControl.Ch6DataMin;
            }
            set
            {
                // Setting a Min without its matching Max is allowed. The call is forwarded alone,
                // and the wrapper keeps no record of which limits have been set.
                if ((this.comControl == null))
                {
                    throw new AxHost.InvalidActiveXStateException("Ch6DataMin", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.comControl.Ch6DataMin = value;
            }
        }
        
        /// <summary>
        /// プロパティ Ch7DataMin に対するアクセスの取得と設定
        /// </summary>
        [DispIdAttribute(581)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual float Ch7DataMin
        {
            // Reading both limits takes two separate calls, so Ch7DataMin followed by Ch7DataMax
            // is not read as one atomic pair. If something writes them in between, the pair read
            // can mix old and new values.
            get
            {
                if ((this.comControl == null))
                {
                    throw new AxHost.InvalidActiveXStateException("Ch7DataMin", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.comControl.Ch7DataMin;
            }
            set
            {
                if ((this.comControl == null))
                {
                    throw new AxHost.InvalidActiveXStateException("Ch7DataMin", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.comControl.Ch7DataMin = value;
            }
        }
        
        /// <summary>
        /// プロパティ Ch8DataMin に対するアクセスの取得と設定
        /// </summary>
        [DispIdAttribute(582)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual float Ch8DataMin
        {
            get
            {
                if ((this.comControl == null))
                {
                    throw new AxHost.InvalidActiveXStateException("Ch8DataMin", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.comControl.Ch8DataMin;
            }
            set
            {
                if ((this.comControl == null))
                {
                    throw new AxHost.InvalidActiveXStateException("Ch8DataMin", AxHost.ActiveXInvokeKind.PropertySet);
                }
                // Ch8DataMin, at dispatch id 582, ends the float properties. The eight AchX shift
                // properties that follow take int values again.
                this.comControl.Ch8DataMin = value;
            }
        }
        
        /// <summary>
        /// プロパティ AchX1Shift に対するアクセスの取得と設定
        /// </summary>
        [DispIdAttribute(583)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual int AchX1Shift
        {
            // The shift properties are int, so fractional shifts cannot be expressed through this
            // wrapper. A caller holding a float must round or truncate first; for example,
            // (int)2.7f gives 2.
            get
            {
                if ((this.comControl == null))
                {
                    throw new AxHost.InvalidActiveXStateException("AchX1Shift", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.comControl.AchX1Shift;
            }
            set
            {
                if ((this.comControl == null))
                {
                    throw new AxHost.InvalidActiveXStateException("AchX1Shift", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.comControl.AchX1Shift = value;
            }
        }
        
        /// <summary>
        /// プロパティ AchX2Shift に対するアクセスの取得と設定
        /// </summary>
        [DispIdAttribute(584)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual int AchX2Shift
        {
            get
            {
                if ((this.comControl == null))
                {
                    throw new AxHost.InvalidActiveXStateException("AchX2Shift", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.comControl.AchX2Shift;
            }
            set
            {
                if ((this.comControl == null))
                {
                    throw new AxHost.InvalidActiveXStateException("AchX2Shift", AxHost.ActiveXInvokeKind.PropertySet);
                }
                // Zero and negative values are forwarded unchanged, with no sign rule applied: -5
                // reaches AchX2Shift on the control exactly as -5.
                this.comControl.AchX2Shift = value;
            }
        }
        
        /// <summary>
        /// プロパティ AchX3Shift に対するアクセスの取得と設定
        /// </summary>
        [DispIdAttribute(585)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual int AchX3Shift
        {
            get
            {
                if ((this.comControl == null))
                {
                    throw new AxHost.InvalidActiveXStateException("AchX3Shift", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.comControl.AchX3Shift;
            }
            set
            {
                if ((this.comControl == null))
                {
                    throw new AxHost.InvalidActiveXStateException("AchX3Shift", AxHost.ActiveXInvokeKind.PropertySet);
                }
                // A caller converting from long in an unchecked context wraps the value before it
                // arrives here. For example, 3000000000L cast to int becomes -1294967296, which is
                // then set as is.
                this.comControl.AchX3Shift = value;
            }
        }
        
        /// <summary>
        /// プロパティ AchX4Shift に対するアクセスの取得と設定
        /// </summary>
        [DispIdAttribute(586)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual int AchX4Shift
        {
            get
            {
                if ((this.comControl == null))
                {
                    throw new AxHost.InvalidActiveXStateException("AchX4Shift", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.comControl.AchX4Shift;
            }
            set
            {
                if ((this.comControl == null))
                {
                    throw new AxHost.InvalidActiveXStateException("AchX4Shift", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.comControl.AchX4Shift = value;
            }
        }
        
        /// <summary>
        /// プロパティ AchX5Shift に対するアクセスの取得と設定
        /// </summary>
        [DispIdAttribute(587)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual int AchX5Shift
        {
            // Each AchX shift is independent: setting AchX5Shift does not move AchX4Shift or
            // AchX6Shift in this code. Shifting several axes together takes one assignment per
            // property.
            get
            {
                if ((this.comControl == null))
                {
                    throw new AxHost.InvalidActiveXStateException("AchX5Shift", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.comControl.AchX5Shift;
            }
            set
            {
                if ((this.comControl == null))
                {
                    throw new AxHost.InvalidActiveXStateException("AchX5Shift", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.comControl.AchX5Shift = value;
            }
        }
        
        /// <summary>
        /// プロパティ AchX6Shift に対するアクセスの取得と設定
        /// </summary>
        [DispIdAttribute(588)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual int AchX6Shift
        {
            // Reading AchX6Shift returns the control's current int each time. The wrapper holds no
            // earlier value, so to restore a shift later the caller must read and keep it first.
            get
            {
                if ((this.comControl == null))
                {
                    throw new AxHost.InvalidActiveXStateException("AchX6Shift", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.comControl.AchX6Shift;
            }
            set
            {
                if ((this.comControl == null))
                {
                    throw new AxHost.InvalidActiveXStateException("AchX6Shift", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.comControl.AchX6Shift = value;
            }
        }
        
        /// <summary>
        /// プロパティ AchX7Shift に対するアクセスの取得と設定
        /// </summary>
        [DispIdAttribute(589)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual int AchX7Shift
        {
            get
            {
                if ((this.comControl == null))
                {
                    throw new AxHost.InvalidActiveXStateException("AchX7Shift", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.comControl.AchX7Shift;
            }
            set
            {
                if ((this.comControl == null))
                {
                    throw new AxHost.InvalidActiveXStateException("AchX7Shift", AxHost.ActiveXInvokeKind.PropertySet);
                }
                // An assignment made before the control is attached throws at the guard above and
                // is not stored. Initial shift values therefore belong in code that runs after
                // attachment.
                this.comControl.AchX7Shift = value;
            }
        }
        
        /// <summary>
        /// プロパティ AchX8Shift に対するアクセスの取得と設定
        /// </summary>
        [DispIdAttribute(590)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual int AchX8Shift
        {
            // AchX8Shift, at dispatch id 590, closes the range 552 to 590 that this block covers,
            // with one id per property and no gaps.
            get
            {
                if ((this.comControl == null))
                {
                    throw new AxHost.InvalidActiveXStateException("AchX8Shift", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.comControl.AchX8Shift;
            }
            set
            {
                if ((this.comControl == null))
                {
                    throw new AxHost.InvalidActiveXStateException("AchX8Shift", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.comControl.AchX8Shift = value;
            }
        }
    }
}
