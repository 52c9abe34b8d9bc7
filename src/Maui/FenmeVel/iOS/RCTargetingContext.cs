using System;
using System.Runtime.CompilerServices;

using Foundation;
using CoreFoundation;

using ObjCRuntime;

namespace Maui.FenmeVel.iOS {
	// @interface RCTargetingContext : NSObject
	[BaseType (typeof(NSObject))]
	interface RCTargetingContext {
		// @property (readonly, nonatomic) NSInteger revision;
		[Export ("revision")]
		nint Revision { get; }

		// @property (readonly, copy, nonatomic) NSString * ruleId;
		[Export ("ruleId")]
		string RuleId { get; }

		// -(instancetype _Nonnull)initWithRevision:(NSInteger)revision ruleId:(NSString * _Nonnull)ruleId __attribute__((objc_designated_initializer));
		[Export ("initWithRevision:ruleId:")]
		[DesignatedInitializer]
		NativeHandle Constructor (nint revision, string ruleId);
	}
}
